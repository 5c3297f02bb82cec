namespace ZLinq.Simd;

public interface IVectorizable
{
    /// <summary>
    /// Marks sources that can be processed a vector at a time.
    /// </summary>
    void Any();
}

/// <summary>
/// Handling enumerables whose length is smaller than the Vector size
/// </summary>
public enum VectorBoundaryMode
{
    /// <summary>
    /// Missing lanes take default(T), so the comparer must give the intended result on default
    /// values.
    /// </summary>
    ZeroPadding, // Useful when the default value of T is the desired padding value (e.g., 0 for int). No overhead.
    /// <summary>
    /// Overlapping reads can count an element twice.
    /// </summary>
    OverlapOrZeroPadding, // May cause duplicate processing if the length is smaller than the Vector size.
    OverlapOrThrow, // Throws if the length is smaller than the Vector size.
}
