/*
 * Data for one reward entry: texture path, name, count text and type.
 */
using System;

public class RenWuBaoXiangNeiRong
{
    public string TexturePath { get; set; }
    public string Name { get; set; }
    public string Count { get; set; }
    public baoXiaoNeiRongType Type { get; set; }
}
