/*
 * Builds a plain-text memory and scene report. It gives allocated and managed heap sizes in MiB,
 * optional object pool statistics placed first, and counts of GameObjects, renderers, visible
 * renderers and UI graphics. All state is static: the builder is reused on each call, and the
 * counts persist between calls.
 */
using System.Text;
using UnityEngine;

public static class MemoryStatistics
{
    /// <summary>
    /// Divides byte counts down to MiB; for example, 52428800 bytes becomes 50.
    /// </summary>
    private const float MEMORY_DIVIDER = 1024 * 1024;

    /// <summary>
    /// Reused across calls and reset by setting Length to 0; ToString hands back a separate string.
    /// </summary>
    private static StringBuilder s_StringBuilder = new StringBuilder();

    /// <summary>
    /// Kept between calls, so a report made with objectData false repeats the last counted values,
    /// or zeros if nothing has been counted yet.
    /// </summary>
    private static int objectCount = 0;
    private static int renderObjectCount = 0;
    private static int renderedObjectCount = 0;
    private static int graphicObjectCount = 0;

    private static float s_TimePassed = 0f;

    public static string GetMemoryStatistics(bool objectData, bool poolData)
    {
        var totalMemory = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong() / MEMORY_DIVIDER;
        var memAlloc = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong() / MEMORY_DIVIDER;
        // Passing false reads the managed heap size without forcing a collection first.
        var monoMemory = System.GC.GetTotalMemory(false) / MEMORY_DIVIDER;

        s_StringBuilder.Length = 0;
        if (poolData)
        {
			Pools.ObjectPoolStatistics.GetStatistics(s_StringBuilder);
        }

        s_StringBuilder.AppendLine("memory:");
        s_StringBuilder.Append("\tmemTotal:");
        s_StringBuilder.AppendLine(totalMemory.ToString());
        s_StringBuilder.Append("\tmemAlloc:");
        s_StringBuilder.AppendLine(memAlloc.ToString());
        s_StringBuilder.Append("\tmemMono:");
        s_StringBuilder.AppendLine(monoMemory.ToString());

        if (objectData)
        {
            // FindObjectsOfType skips inactive objects, so only active GameObjects are counted;
            // this scans the whole scene.
            GameObject[] list = GameObject.FindObjectsOfType<GameObject>();
            objectCount = list.Length;

            renderObjectCount = graphicObjectCount = renderedObjectCount = 0;

            for (int i = 0; i < list.Length; i++)
            {
                // An object that has a Renderer is never also counted as a graphic; isVisible is
                // true when any camera renders it.
                var renderer = list[i].GetComponent<Renderer>();
                if (renderer)
                {
                    ++renderObjectCount;
                    if (renderer.isVisible)
                    {
                        ++renderedObjectCount;
                    }
                }
                else if (list[i].GetComponent<UnityEngine.UI.Graphic>())
                {
                    ++graphicObjectCount;
                }
            }
        }

        // This line is printed even when objectData is false, using the stored counts.
        s_StringBuilder.AppendLine("gameObject\\renderObject\\visibleObject\\ui.graphic");
        s_StringBuilder.Append("\t");
        s_StringBuilder.Append(objectCount);
        s_StringBuilder.Append("\\");
        s_StringBuilder.Append(renderObjectCount);
        s_StringBuilder.Append("\\");
        s_StringBuilder.Append(renderedObjectCount);
        s_StringBuilder.Append("\\");
        s_StringBuilder.Append(graphicObjectCount);
        s_StringBuilder.AppendLine("\t");

        return s_StringBuilder.ToString();
    }
}
