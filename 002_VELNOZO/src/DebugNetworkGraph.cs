/*
 * Every SampleTime seconds, reads the NetTCP upload and download counters and adds the change
 * since the previous reading to the base graph. Downloads are drawn in white and uploads in
 * yellow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetWorkUnit;

public class DebugNetworkGraph : DebugGraphBase
{

    public int LAST_S_UPLOADED;
    public int LAST_S_DOWNLOADED;
    protected override void Start()
    {
        base.Start();
        StartCoroutine(SampleFunction());
    }

    IEnumerator SampleFunction()
    {
        while (true)
        {
            yield return new WaitForSeconds(SampleTime);
            // Unless set otherwise, both LAST fields start at 0, so the first sample holds the
            // whole running total.
            int currentDownloded = NetTCP.S_DOWNLOADED - LAST_S_DOWNLOADED;
            int currentUploaded = NetTCP.S_UPLOADED - LAST_S_UPLOADED;
            Samples.Add(new Sample()
            {
                timestamp = Time.unscaledTime,
                value = currentDownloded,
                color = Color.white
            });
            Samples.Add(new Sample()
            {
                timestamp = Time.unscaledTime,
                value = currentUploaded,
                color = Color.yellow,
            });
            LAST_S_UPLOADED = NetTCP.S_UPLOADED;
            LAST_S_DOWNLOADED = NetTCP.S_DOWNLOADED;


        }
    }

}
