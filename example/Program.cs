/*
 * Counts how many of the given numbers exceed a threshold, first in whole SIMD vectors and then
 * one by one for the leftover numbers. It then lists each type in the library assembly that
 * carries a TokenAttribute, with the token, RVA, offset and length of each of its constructors.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Reflection;
using Cpp2ILInjected;
using ZLinq.Simd;

// Only the threshold is required; with no numbers after it the count is 0.
if (args.Length == 0)
{
    Console.WriteLine("usage: example THRESHOLD NUMBER...");
    return;
}

var comparer = VectorComparer.GreaterThan(int.Parse(args[0]));
var numbers = args.Skip(1).Select(int.Parse).ToArray();
var right = comparer.VectorRight;
var count = 0;
var i = 0;
// The bound makes every block a full vector: with 8 lanes and 20 numbers, blocks start at 0 and 8,
// and the tail loop handles 16 to 19.
for (; i <= numbers.Length - Vector<int>.Count; i += Vector<int>.Count)
{
    // A lane above Right is all ones, -1 as an int.
    count -= Vector.Sum(Vector.GreaterThan(new Vector<int>(numbers, i), right));
}
// The scalar loop finishes the numbers that do not fill a whole vector.
for (; i < numbers.Length; i++)
{
    if (numbers[i] > comparer.Right) count++;
}
Console.WriteLine($"{count} of {numbers.Length} are greater than {comparer.Right}");

foreach (var type in typeof(TokenAttribute).Assembly.GetTypes())
{
    if (type.GetCustomAttribute<TokenAttribute>() is not { } token) continue;
    Console.WriteLine($"{type.FullName} token {token.Token}");
    foreach (var constructor in type.GetConstructors())
    {
        var address = constructor.GetCustomAttribute<AddressAttribute>();
        Console.WriteLine($"  {constructor} token {constructor.GetCustomAttribute<TokenAttribute>().Token} RVA {address.RVA} Offset {address.Offset} Length {address.Length}");
    }
}
