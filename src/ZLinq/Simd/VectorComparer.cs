/*
 * Builds greater-than comparers holding one right operand, for use in scalar or vector comparison.
 */
namespace ZLinq.Simd;

public static class VectorComparer
{
    public static GreaterThan<T> GreaterThan<T>(T right)
    {
        return new(right);
    }
}

public struct GreaterThan<T>(T right) : IVectorComparer<T>
{
    private T right = right;

    /// <summary>
    /// Each read builds a new vector with every lane set to right.
    /// </summary>
    public System.Numerics.Vector<T> VectorRight => new(right);
    public CompareKind Kind => CompareKind.GreaterThan;
    public T Right => right;
}
