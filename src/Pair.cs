/// <summary>
/// Holds two values.
/// </summary>
/// <typeparam name="T0">The type of the first value.</typeparam>
/// <typeparam name="T1">The type of the second value.</typeparam>
public sealed class Pair<T0, T1>
{
    /// <summary>
    /// The first value.
    /// </summary>
    private T0 first;

    /// <summary>
    /// The second value.
    /// </summary>
    private T1 second;

    /// <summary>
    /// Initializes a new instance of the <see cref="Pair{T0, T1}" /> class.
    /// </summary>
    public Pair()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Pair{T0, T1}" /> class.
    /// </summary>
    /// <param name="first">The first value.</param>
    /// <param name="second">The second value.</param>
    public Pair(T0 first, T1 second)
    {
        this.SetFirst(first);
        this.SetSecond(second);
    }

    /// <summary>
    /// Gets the first value.
    /// </summary>
    /// <returns>The first value.</returns>
    public T0 GetFirst()
    {
        return this.first;
    }

    /// <summary>
    /// Sets the first value.
    /// </summary>
    /// <param name="value">The first value.</param>
    public void SetFirst(T0 value)
    {
        this.first = value;
    }

    /// <summary>
    /// Gets the second value.
    /// </summary>
    /// <returns>The second value.</returns>
    public T1 GetSecond()
    {
        return this.second;
    }

    /// <summary>
    /// Sets the second value.
    /// </summary>
    /// <param name="value">The second value.</param>
    public void SetSecond(T1 value)
    {
        this.second = value;
    }
}
