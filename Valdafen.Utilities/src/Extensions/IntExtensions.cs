namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the class containing Int extension methods.
/// </summary>
public static class IntExtensions {
    /// <summary>
    ///     Extension method that returns the number of digits of an integer.
    /// </summary>
    /// <param name="number"></param>
    /// <returns></returns>
    public static int CountDigits(this int number) =>
        number == 0 ? 1 : (int)Math.Floor(Math.Log10(Math.Abs(number))) + 1;
}
