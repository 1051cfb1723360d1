/*
 * Changes the tempo and pitch of WAV audio bytes on Android and returns them unchanged on other
 * platforms. Ponticello picks the path. PonticelloAndroid writes the bytes to a file in persistent
 * data storage, runs the Java SoundTouch processFile on it, then reads the output back and strips
 * 12 header bytes.
 */
using System.IO;
using UnityEngine;


namespace Assets.Scripts.Frame.Helpers
{
    public class PonticelloHelper
    {
        public static byte[] PonticelloAndroid(byte[] buff, float tempo, float pitch)
        {
            string path = Path.Combine(Application.persistentDataPath, "ponticeSource.wav");
            string outPath = Path.Combine(Application.persistentDataPath, "ponticeOut.wav");
            File.WriteAllBytes(path, buff);
            int result = 0;
            using (var soundtouchObj = new AndroidJavaObject("net.surina.soundtouch.SoundTouch"))
            {

                soundtouchObj.Call("setTempo", tempo);
                soundtouchObj.Call("setPitchSemiTones", pitch);
                result = soundtouchObj.Call<int>("processFile", path, outPath);
                // A nonzero result from processFile means failure; the method returns null without
                // reading any output.
                if (result != 0)
                {
                    return null;
                }
            }
            byte[] resByte = File.ReadAllBytes(outPath);

            //remove fact track
            byte[] buffer = new byte[resByte.Length - 12];
            // Copies bytes 0–35 unchanged and skips bytes 36–47, so a 1000-byte output yields a
            // 988-byte buffer.
            int k = 36;
            for (int i = 0; i < 36; i++)
            {
                buffer[i] = resByte[i];
            }
            for (int i = 48; i < resByte.Length; i++)
            {
                buffer[k] = resByte[i];
                k++;
            }

            File.Delete(path);
            File.Delete(outPath);
            return buffer;
        }

        public static byte[] Ponticello(byte[] buff, float tempo, float pitch)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return PonticelloAndroid(buff, tempo, pitch);
            }
            return buff;
        }
    }
}
