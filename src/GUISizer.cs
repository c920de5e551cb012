/*
 * Scales immediate-mode GUI drawing from a 1024×768 reference layout to the real screen and keeps
 * its aspect ratio by centring it with bars. BeginGUI saves the current GUI.matrix on a stack and
 * multiplies in a uniform scale plus offset. EndGUI pops that saved matrix, so calls must pair and
 * may nest.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUISizer
{
    private static float WIDTH = 1024f;

    private static float HEIGHT = 768f;

    private static List<Matrix4x4> stack;

    static GUISizer()
    {
        stack = new List<Matrix4x4>();
    }

    public static void BeginGUI()
    {
        stack.Add(GUI.matrix);
        Matrix4x4 scaling = new Matrix4x4();
        float aspect = (float)Screen.width / Screen.height;
        float scale = 1f;
        Vector3 offset = Vector3.zero;
        // At 1920×1080 the ratio 1.78 is not below 1.333, so the scale is 1080/768 = 1.40625 and x
        // shifts by (1920 − 1440)/2 = 240.
        if (aspect < WIDTH / HEIGHT)
        {
            scale = Screen.width / WIDTH;
            offset.y += (Screen.height - HEIGHT * scale) * 0.5f;
        }
        else
        {
            scale = Screen.height / HEIGHT;
            offset.x += (Screen.width - WIDTH * scale) * 0.5f;
        }
        scaling.SetTRS(offset, Quaternion.identity, Vector3.one * scale);
        GUI.matrix *= scaling;
    }

    public static void EndGUI()
    {
        // Restores the matrix saved by the latest BeginGUI, so a matching earlier BeginGUI is
        // required.
        GUI.matrix = stack[stack.Count - 1];
        stack.RemoveAt(stack.Count - 1);
    }
}
