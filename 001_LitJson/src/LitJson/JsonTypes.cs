/*
 * Shared LitJson declarations: an internal writer-state enum, delegate signatures for custom
 * exporters, importers and wrapper factories, and a struct holding a reflected member's metadata.
 */
using System;
using System.Reflection;

namespace LitJson
{
    /// <summary>
    /// 写入状态
    /// </summary>
    internal enum Condition
    {
        InArray = 0,
        InObject = 1,
        NotAProperty = 2,
        Property = 3,
        Value = 4,
    }

    /// <summary>
    /// Non-generic exporter form that receives the value typed as object.
    /// </summary>
    internal delegate void ExporterFunc(object obj, JsonWriter writer);

    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

    internal delegate object ImporterFunc(object input);

    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

    public delegate IJsonWrapper WrapperFactory();

    /// <summary>
    /// 成员元数据
    /// </summary>
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
}
