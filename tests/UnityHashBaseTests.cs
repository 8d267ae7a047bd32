/*
 * Exercises the hash base class through a small subclass, Item, which needs an int id at key 0 and
 * only warns when key 1 is missing. The tests cover four behaviours: a failed SetValue in the
 * parameter constructor becomes an exception naming the Code, error messages decide IsValid,
 * GetArray builds arrays from one item or a nested hash, and GetUnityHash keys switch from byte to
 * int at 255 items.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.UnityHash;
using Xunit;

/// <summary>
/// UnityHashBaseのテスト
/// </summary>
public class UnityHashBaseTests
{
    /// <summary>
    /// 利用側のクラス：Code 0 が必須、Code 1 がない時は警告だけ記録する
    /// </summary>
    public class Item : UnityHashBase
    {
        [UnityHash(Code = 0)]
        public int Id { get; set; }

        /// <summary>
        /// The constructor's failure message ends with this value, "SetValueErr:7".
        /// </summary>
        public override byte Code { get { return 7; } }

        public Item() { }

        public Item(Dictionary<object, object> parameters) : base(parameters) { }

        public override bool SetValue(Dictionary<object, object> parameters)
        {
            // Keys are boxed bytes, so an int 0 key would not match here.
            if (!parameters.ContainsKey((byte)0))
            {
                SetErrorMessage("no id");
                return false;
            }
            Id = (int)parameters[(byte)0];
            if (!parameters.ContainsKey((byte)1))
                SetErrorMessage(true, "no name");
            return true;
        }

        public override Dictionary<object, object> GetValue()
        {
            return new Dictionary<object, object> { { (byte)0, Id }, { (byte)1, "name" } };
        }
    }

    /// <summary>
    /// Pairs alternating arguments into entries, so Hash((byte)0, 5) gives {0: 5}.
    /// </summary>
    private static Dictionary<object, object> Hash(params object[] keyValues)
    {
        var hash = new Dictionary<object, object>();
        for (int i = 0; i < keyValues.Length; i += 2)
            hash.Add(keyValues[i], keyValues[i + 1]);
        return hash;
    }

    [Fact]
    public void ConstructorSetsValuesAndThrowsWhenInvalid()
    {
        Assert.Equal(5, new Item(Hash((byte)0, 5, (byte)1, "a")).Id);
        var e = Assert.Throws<Exception>(() => new Item(Hash((byte)1, "a")));
        Assert.Equal("UnityHashBase SetValueErr:7", e.Message);
    }

    [Fact]
    public void ErrorMessageSetsValidity()
    {
        var item = new Item();
        Assert.True(item.SetValue(Hash((byte)0, 1, (byte)1, "a")));
        Assert.Equal(string.Empty, item.GetErrorMessage());

        // The same item is reused, and the message and validity reflect only the latest SetValue
        // call.
        item.SetValue(Hash((byte)0, 1));
        Assert.True(item.IsValid);
        Assert.Equal("no name", item.GetErrorMessage());

        item.SetValue(Hash());
        Assert.False(item.IsValid);
        Assert.Equal("no id", item.GetErrorMessage());
    }

    [Fact]
    public void GetArrayOfOneItem()
    {
        var item = new Item();
        Assert.Same(item, Assert.Single(UnityHashBase.GetArray(item)));
        Assert.Null(UnityHashBase.GetArray<Item>((Item)null));
    }

    [Fact]
    public void GetArrayFromHashKeepsFailedItems()
    {
        Assert.Null(UnityHashBase.GetArray<Item>((Dictionary<object, object>)null));
        Assert.Null(UnityHashBase.GetArray<Item>(Hash()));

        // The empty inner hash fails SetValue, yet it still yields an array element, marked
        // invalid.
        Item[] items = UnityHashBase.GetArray<Item>(Hash((byte)0, Hash((byte)0, 3, (byte)1, "a"), (byte)1, Hash()));
        Assert.Equal(2, items.Length);
        Assert.True(items[0].IsValid);
        Assert.Equal(3, items[0].Id);
        Assert.False(items[1].IsValid);
    }

    [Fact]
    public void GetUnityHashKeysByByteBelow255ThenInt()
    {
        Assert.Null(UnityHashBase.GetUnityHash<Item>(null));

        // With 254 items the keys run from 0 to 253 and are all bytes, while the 255-item case
        // below makes every key an int.
        var items = new Item[254];
        for (int i = 0; i < items.Length; i++)
            items[i] = new Item { Id = i };
        Dictionary<object, object> hash = UnityHashBase.GetUnityHash(items);
        Assert.All(hash.Keys, key => Assert.IsType<byte>(key));
        Assert.Equal(253, ((Dictionary<object, object>)hash[(byte)253])[(byte)0]);
        // GetArray reads the byte-keyed hash back in the original order.
        Assert.Equal(Array.ConvertAll(items, item => item.Id), Array.ConvertAll(UnityHashBase.GetArray<Item>(hash), item => item.Id));

        Array.Resize(ref items, 255);
        items[254] = new Item { Id = 254 };
        hash = UnityHashBase.GetUnityHash(items);
        Assert.All(hash.Keys, key => Assert.IsType<int>(key));
        Assert.Equal(254, ((Dictionary<object, object>)hash[254])[(byte)0]);
    }
}
