/*
 * Splits a list of track points into equal-sized edges and reports counts, a merged list and
 * per-edge segments over them. The constructor builds the edges once, and every other method only
 * reads them. GetSegment takes the same index range from each edge and can wrap to that edge's
 * start.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrackPoints
{


    List<List<Vector3>> edges;
    int edgeCount = 2;
    
    public TrackPoints(List<Vector3> points)
    {
        edges = SplitPoints(points);
    }

    public List<List<Vector3>> SplitPoints(List<Vector3> points)
    {
        List<List<Vector3>> trimmedEdges = new List<List<Vector3>>();

        // Integer division drops any remainder: 7 points give two edges of 3, and the seventh
        // point is lost.
        int splitSize = points.Count / edgeCount;
        for (int i = 0; i < edgeCount; i++)
        {
            List<Vector3> cropped = points.GetRange(splitSize * i, splitSize);
            trimmedEdges.Add(new List<Vector3>());
            trimmedEdges[i].AddRange(cropped);
        }
        return trimmedEdges;
    }

    public int EdgePointCount(int index = 0)
    {
        return edges[index].Count;
    }
    public int TotalPointCount()
    {
        int total = 0;
        for(int i = 0; i < edges.Count; i++)
        {
            total += edges[i].Count;
        }
        return total;
    }
    public List<Vector3> MergeEdges()
    {
        List<Vector3> points = new List<Vector3>();
        for (int i = 0; i < edges.Count; i++)
        {
            points.AddRange(edges[i]);
        }
        return points;
    }

    public List<Vector3> GetSegment(int index, int count, bool useOverflow = true)
    {
        List<Vector3> points = new List<Vector3>();

        for (int i = 0; i < edges.Count; i++)
        {
            int edgeSize = edges[i].Count;
            // Edges too short for the index are skipped.
            if(index < edgeSize)
            {
                if(index + count < edgeSize)
                {
                    points.AddRange(edges[i].GetRange(index, count));
                }
                else
                {
                    // Example: with an edge of 5, index 3 and count 4, the overflow is 2, so
                    // points 3 and 4 are taken, then points 0 and 1 when wrapping.
                    int overflow = index + count - edgeSize;
                    points.AddRange(edges[i].GetRange(index, count - overflow));
                    if (useOverflow)
                    {
                        points.AddRange(edges[i].GetRange(0, overflow));
                    }
                }
                
            }
        }

        return points;
    }

}
