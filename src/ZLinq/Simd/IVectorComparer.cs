/*
 * Exposes a comparison kind with its right operand, as scalar and vector.
 */
namespace ZLinq.Simd;

public interface IVectorComparer<T>
{
    System.Numerics.Vector<T> VectorRight { get; }
    CompareKind Kind { get; }
    T Right { get; }
}

public enum CompareKind
{
    GreaterThan,
}
