/*
 * xUnit facts for the reflection helpers, the token mask, KeyedStream and the ItemCollection
 * bounds check; each one builds its input inline and asserts on the direct results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class HelperTests
{
    [Fact]
    public void ModifiersRebuildAType()
    {
        // int[,]*& has three layers, so the round trip checks that ApplyModifiers undoes
        // GetModifierList in the right order, and that GetUnderlyingType strips all three.
        Type type = typeof(int).MakeArrayType(2).MakePointerType().MakeByRefType();
        // A jagged array gives two rank-1 entries, and each must be rebuilt as a vector rather
        // than as a rank-1 multidimensional array.
        Type jagged = typeof(string[][]);

        Assert.Equal(type, TypeModifiers.ApplyModifiers(typeof(int), TypeModifiers.GetModifierList(type)));
        Assert.Equal(jagged, TypeModifiers.ApplyModifiers(typeof(string), TypeModifiers.GetModifierList(jagged)));
        Assert.Equal(typeof(int), TypeModifiers.GetUnderlyingType(type));
        Assert.Empty(TypeModifiers.ParseModifiers("Int32"));
    }

    [Fact]
    public void TypesAreEqualByShapeAndGenericDefinition()
    {
        Type byRef = typeof(int).MakeByRefType();
        Type pointer = typeof(int).MakePointerType();

        Assert.True(TypeEquality.AreTypesEqual(byRef, typeof(int).MakeByRefType()));
        Assert.False(TypeEquality.AreTypesEqual(byRef, typeof(int)));
        Assert.False(TypeEquality.AreTypesEqual(typeof(int), byRef));
        Assert.True(TypeEquality.AreTypesEqual(pointer, typeof(int).MakePointerType()));
        Assert.False(TypeEquality.AreTypesEqual(pointer, typeof(long).MakePointerType()));
        Assert.False(TypeEquality.AreTypesEqual(typeof(int), pointer));
        Assert.True(TypeEquality.AreTypesEqual(typeof(int[,]), typeof(int).MakeArrayType(2)));
        Assert.False(TypeEquality.AreTypesEqual(typeof(int[]), typeof(int[,])));
        Assert.False(TypeEquality.AreTypesEqual(typeof(int), typeof(int[])));
        // Constructed generics compare by their definition, so the type arguments make no
        // difference.
        Assert.True(TypeEquality.AreTypesEqual(typeof(List<int>), typeof(List<string>)));
        Assert.True(TypeEquality.AreTypesEqual(typeof(List<>), typeof(List<string>)));
        Assert.False(TypeEquality.AreTypesEqual(typeof(List<int>), typeof(Stack<int>)));
        Assert.False(TypeEquality.AreTypesEqual(null, typeof(int)));
    }

    [Fact]
    public void TypeTagKeepsTheTopByteOfAToken()
    {
        Assert.Equal(TypeTag.MethodDef, TypeTags.GetTypeTag(0x06000012));
        // The top byte is kept even when it has no named tag and sets the sign bit; unchecked is
        // needed because 0xF0000000 is above int.MaxValue.
        Assert.Equal((TypeTag)unchecked((int)0xF0000000), TypeTags.GetTypeTag(unchecked((int)0xF0FFFFFF)));
    }

    [Fact]
    public void KeyedStreamReadsBackWhatItWrote()
    {
        byte[] given = { 0, 1, 2, 0x7F, 0x80, 0xFF };
        MemoryStream inner = new MemoryStream();
        KeyedStream stream = new KeyedStream(inner, 0x5A);

        stream.Write(given, 0, given.Length);
        byte[] stored = inner.ToArray();
        stream.Position = 0;
        byte[] read = new byte[given.Length + 2];
        // Reading at offset 2 checks that the buffer offset is honoured; the first two bytes stay
        // unused.
        int count = stream.Read(read, 2, given.Length);

        Assert.Equal(given.Length, stored.Length);
        // The stored bytes keep the input's length but must differ from it, while reading back
        // gives the input again.
        Assert.NotEqual(given, stored);
        Assert.Equal(given.Length, count);
        Assert.Equal(given, new ArraySegment<byte>(read, 2, count));
    }

    [Fact]
    public void ItemCollectionIndexerThrowsOutOfRange()
    {
        ItemCollection items = new ItemCollection(2);

        Assert.Throws<OverflowException>(() => items[-1]);
        Assert.Throws<OverflowException>(() => items[2] = null);
    }
}
