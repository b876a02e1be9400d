using ProtoBuf;
using ProtoBuf.Meta;
using System;

/// <summary>
/// The serializer of the encrypted BossGameInfo cache: the same tag-driven protobuf reading and
/// writing as MyGameInfoSerializer, with BossGameInfo as its one root type.
/// </summary>
public sealed class BossGameInfoSerializer : TypeModel
{
    protected override int GetKeyImpl(Type key)
    {
        return key == typeof(BossGameInfo) ? 0 : -1;
    }

    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        MyGameInfoSerializer.WriteMembers(value, dest);
    }

    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        return MyGameInfoSerializer.ReadMembers(typeof(BossGameInfo), value, source);
    }
}
