/*
 * Holds a buff name and a list of strings that starts empty rather than null.
 */
using System;
using System.Collections.Generic;

public class ShowBuffInfo
{
    public String BuffName;
    public List<String> BuffNeiRongList = new List<String>();
}
