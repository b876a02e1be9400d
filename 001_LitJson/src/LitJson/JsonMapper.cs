using System;
using System.Collections;
using System.Reflection;
using LitJson;

/// <summary>
/// LitJson's JsonMapper with the game's etSetObjectValue: every other call goes to the package.
/// </summary>
public class JsonMapper : LitJson.JsonMapper
{
    /// <summary>
    /// Sets the value at path inside obj: the names of members and dictionary keys joined by dots
    /// ("cards.12.Level"); an empty path fills obj itself from the members of data. A missing
    /// object on the way is created. Null data removes a dictionary entry or clears a member.
    /// </summary>
    public static void etSetObjectValue(object obj, string path, JsonData data)
    {
        if (path.Length == 0)
        {
            fill(obj, data);
            return;
        }
        string[] names = path.Split('.');
        for (int i = 0; i < names.Length - 1; i++)
        {
            object child = getValue(obj, names[i]);
            if (child == null)
            {
                child = Activator.CreateInstance(typeOf(obj, names[i]));
                setValue(obj, names[i], child);
            }
            obj = child;
        }
        string name = names[names.Length - 1];
        setValue(obj, name, data == null ? null : toValue(data, typeOf(obj, name)));
    }

    /// <summary>
    /// The package's ToObject, but through toValue, so that dictionaries keyed by numbers are read.
    /// </summary>
    public new static T ToObject<T>(string json)
    {
        return (T)toValue(LitJson.JsonMapper.ToObject(json), typeof(T));
    }

    static void fill(object obj, JsonData data)
    {
        foreach (string name in data.Keys)
        {
            Type type = typeOf(obj, name);
            if (type != null)
                setValue(obj, name, data[name] == null ? null : toValue(data[name], type));
        }
    }

    /// <summary>
    /// Makes a value of type from JSON; unlike the package's ToObject it takes dictionaries whose
    /// keys are not strings (the JSON names are converted to the key type).
    /// </summary>
    static object toValue(JsonData data, Type type)
    {
        if (type == typeof(JsonData) || type == typeof(object))
            return data;
        if (data.IsObject)
        {
            object obj = Activator.CreateInstance(type);
            fill(obj, data);
            return obj;
        }
        if (data.IsArray)
        {
            Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            IList list = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(item));
            for (int i = 0; i < data.Count; i++)
                list.Add(data[i] == null ? null : toValue(data[i], item));
            if (!type.IsArray)
                return list;
            Array array = Array.CreateInstance(item, list.Count);
            list.CopyTo(array, 0);
            return array;
        }
        object raw = data.IsString ? (string)data : data.IsBoolean ? (bool)data : data.IsDouble ? (double)data : data.IsLong ? (long)data : (object)(int)data;
        return type.IsEnum ? Enum.ToObject(type, Convert.ToInt32(raw)) : Convert.ChangeType(raw, type);
    }

    static Type typeOf(object obj, string name)
    {
        if (obj is IDictionary)
            return obj.GetType().GetGenericArguments()[1];
        FieldInfo field = obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
        if (field != null)
            return field.FieldType;
        PropertyInfo property = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        return property != null && property.CanWrite ? property.PropertyType : null;
    }

    static object keyOf(object obj, string name)
    {
        return Convert.ChangeType(name, obj.GetType().GetGenericArguments()[0]);
    }

    static object getValue(object obj, string name)
    {
        if (obj is IDictionary)
            return ((IDictionary)obj)[keyOf(obj, name)];
        FieldInfo field = obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
        return field != null ? field.GetValue(obj) : obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance).GetValue(obj, null);
    }

    static void setValue(object obj, string name, object value)
    {
        if (obj is IDictionary)
        {
            if (value == null)
                ((IDictionary)obj).Remove(keyOf(obj, name));
            else
                ((IDictionary)obj)[keyOf(obj, name)] = value;
            return;
        }
        FieldInfo field = obj.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
        if (field != null)
            field.SetValue(obj, value);
        else
            obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance).SetValue(obj, value, null);
    }
}
