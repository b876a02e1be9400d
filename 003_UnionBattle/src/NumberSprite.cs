using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A number (or short word) drawn with image characters: character c is the texture texPath + "/" +
/// c, placed distance pixels after the one before it. A space leaves its place empty.
/// </summary>
public class NumberSprite : MonoBehaviour
{
    public enum Align
    {
        Left,
        Center,
        Right,
    }

    private string texPath;
    private int distance;
    private Align align;

    private List<Goblin> chars = new List<Goblin>();
    private string shader;
    private bool ignoreClip = true;

    public void init(string texPath, int distance, Align align)
    {
        this.texPath = texPath;
        this.distance = distance;
        this.align = align;
    }

    /// <summary>
    /// Whether the character images ignore a clipping rect (as Goblin.IgnoreClipping).
    /// </summary>
    public bool GoblinIgnoreClip
    {
        get { return ignoreClip; }
        set
        {
            ignoreClip = value;
            foreach (Goblin g in chars)
            {
                g.IgnoreClipping = value;
            }
        }
    }

    /// <summary>
    /// Replaces the shown characters. With a distance of 0 each character takes its own image's
    /// width. Left puts the first character's centre at 0, Right the last one's, Center the middle.
    /// </summary>
    public void SetNumber(string number)
    {
        foreach (Goblin g in chars)
        {
            Destroy(g.gameObject);
        }
        chars.Clear();
        if (string.IsNullOrEmpty(number))
        {
            return;
        }

        List<Goblin> made = new List<Goblin>();
        List<float> xs = new List<float>();
        float x = 0f;
        float lastStep = distance;
        for (int i = 0; i < number.Length; i++)
        {
            char c = number[i];
            Goblin g = null;
            if (c != ' ')
            {
                g = Goblin.CreateSimple(transform, Vector3.zero, texPath + "/" + c);
                g.IgnoreClipping = ignoreClip;
                if (shader != null)
                {
                    g.setShader(shader);
                }
            }
            float step = distance;
            if (step <= 0)
            {
                step = g != null ? g.SizeRect.width : lastStep;
            }
            if (i > 0)
            {
                x += (lastStep + step) / 2f;
            }
            lastStep = step;
            if (g != null)
            {
                made.Add(g);
                xs.Add(x);
            }
        }

        float offset = 0f;
        if (align == Align.Center)
        {
            offset = -x / 2f;
        }
        else if (align == Align.Right)
        {
            offset = -x;
        }
        for (int i = 0; i < made.Count; i++)
        {
            made[i].transform.localPosition = new Vector3((xs[i] + offset) * Goblin.kPixelToWorld, 0f, 0f);
            chars.Add(made[i]);
        }
    }

    public void SetShader(string shader)
    {
        this.shader = shader;
        foreach (Goblin g in chars)
        {
            g.setShader(shader);
        }
    }

    public void SetFadeInTime(float fadeTime)
    {
        foreach (Goblin g in chars)
        {
            g.SetFadeInTime(fadeTime);
        }
    }
}
