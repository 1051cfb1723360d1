/*
 * Chooses one IPhoneNative implementation for the running platform when the static Instance is
 * created, then forwards every query to it. Android and iOS get their native helpers. If building
 * either one throws, the exception is logged and the default helper, which returns zeros and empty
 * strings, is used instead, as on every other platform. The choice is made once in the private
 * constructor, so _instance is always set afterwards and the platform is never checked again.
 */
namespace Device
{
    using System;
    using UnityEngine;

    public class PhoneNativeHelperManager : IPhoneNative
    {
        /// <summary>
        /// Built by the static initializer and the private constructor prevents other instances, so
        /// the platform is picked once per run.
        /// </summary>
        public static readonly PhoneNativeHelperManager Instance = new PhoneNativeHelperManager();
        private IPhoneNative _instance;

        private PhoneNativeHelperManager()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    try
                    {
                        this._instance = new PhoneNativeHelperAndroid();
                    }
                    catch (Exception exception)
                    {
                        Debug.LogException(exception);
                        this._instance = new PhoneNativeHelperDefault();
                    }
                    break;

                case RuntimePlatform.IPhonePlayer:
                    try
                    {
                        this._instance = new PhoneNativeHelperIOS();
                    }
                    catch (Exception exception)
                    {
                        Debug.LogException(exception);
                        this._instance = new PhoneNativeHelperDefault();
                    }
                    break;

                default:
                    this._instance = new PhoneNativeHelperDefault();
                    break;
            }
        }

        public long GetROMTotalSpace()
        {
            return this._instance.GetROMTotalSpace();
        }

        public long GetROMFreeSpace()
        {
            return this._instance.GetROMFreeSpace();
        }

        public long GetRAMTotalSpace()
        {
            return this._instance.GetRAMTotalSpace();
        }

        public long GetRAMFreeSpace()
        {
            return this._instance.GetRAMFreeSpace();
        }

        public string GetIMEI()
        {
            return this._instance.GetIMEI();
        }

        public string GetVersion()
        {
            return this._instance.GetVersion();
        }

        public string GetSystemVersion()
        {
            return this._instance.GetSystemVersion();
        }

        public string GetDeviceBrand()
        {
            return this._instance.GetDeviceBrand();
        }

        public string GetSystemModel()
        {
            return this._instance.GetSystemModel();
        }

        public int GetAPILevel()
        {
            return this._instance.GetAPILevel();
        }
    }
}
