/*
 * Tests the library's comparer and the attributes attached to its types and constructors. The
 * first test compares a threshold of 5 against a vector lane by lane. The second test checks token
 * and address values on the marked types. The last test checks that attribute types on the module
 * and on a method belong to the library assembly.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Cpp2ILInjected;
using Xunit;
using ZLinq.Simd;

namespace ZLinq.Tests;

public class LibraryTests
{
    /// <summary>
    /// Every reflection check reads from the assembly that holds VectorComparer.
    /// </summary>
    private static readonly Assembly Library = typeof(VectorComparer).Assembly;

    [Fact]
    public void GreaterThanMarksTheLanesAboveRight()
    {
        IVectorComparer<int> comparer = VectorComparer.GreaterThan(5);
        Assert.Equal(5, comparer.Right);
        Assert.Equal(CompareKind.GreaterThan, comparer.Kind);
        // With 8 lanes the elements are 3 to 10, so lanes holding 3, 4 and 5 give 0 and lanes
        // holding 6 to 10 give -1.
        var elements = Enumerable.Range(3, Vector<int>.Count).ToArray();
        var mask = Vector.GreaterThan(new Vector<int>(elements), comparer.VectorRight);
        for (var i = 0; i < elements.Length; i++)
        {
            Assert.Equal(5, comparer.VectorRight[i]);
            Assert.Equal(elements[i] > 5 ? -1 : 0, mask[i]);
        }
    }

    [Fact]
    public void ConstructorsRecordMethodTokensAndAddresses()
    {
        Assert.Equal("0x2000002", Library.GetType("Microsoft.CodeAnalysis.EmbeddedAttribute").GetCustomAttribute<TokenAttribute>().Token);
        var types = Library.GetTypes().Where(t => t.GetCustomAttribute<TokenAttribute>() != null).ToArray();
        var constructors = types.SelectMany(t => t.GetConstructors()).ToArray();
        Assert.Equal(5, types.Length);
        Assert.Equal(6, constructors.Length);
        foreach (var constructor in constructors)
        {
            // Shifting the hex token right by 24 bits keeps its top byte, which names the metadata
            // table; 6 is the MethodDef table.
            Assert.Equal(6, Convert.ToInt32(constructor.GetCustomAttribute<TokenAttribute>().Token, 16) >> 24);
            var address = constructor.GetCustomAttribute<AddressAttribute>();
            // RVA and Offset are hex strings, and their difference must be the same for every
            // constructor.
            Assert.Equal(0x1400, Convert.ToInt64(address.RVA, 16) - Convert.ToInt64(address.Offset, 16));
        }
    }

    [Fact]
    public void CompilerAppliesTheLibrarysOwnAttributes()
    {
        // Single throws unless the module carries exactly one such attribute.
        var rules = Library.ManifestModule.GetCustomAttributesData().Single(a => a.AttributeType.Name == "RefSafetyRulesAttribute");
        var context = typeof(VectorComparer).GetMethod("GreaterThan").GetCustomAttributesData().Single(a => a.AttributeType.Name == "NullableContextAttribute");
        Assert.Equal(11, rules.ConstructorArguments[0].Value);
        Assert.Equal(Library, rules.AttributeType.Assembly);
        Assert.Equal(Library, context.AttributeType.Assembly);
    }
}
