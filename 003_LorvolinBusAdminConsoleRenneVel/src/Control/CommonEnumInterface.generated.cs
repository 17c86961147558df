namespace Lorvolin.Bus.AdminConsole.RenneVel.Control
{
    using System;

    /// <summary>
    /// Delegate to get single value with two input by camera setting selected value.
    /// </summary>
    /// <typeparam name="TInParam1">Type of first input parameter.</typeparam>
    /// <typeparam name="TInParam2">Type of second input parameter.</typeparam>
    /// <typeparam name="TReturnValue">Type of single value.</typeparam>
    /// <param name="input1">First input.</param>
    /// <param name="input2">Second input.</param>
    /// <returns>Single selected value that is return of method where delegate is pointing.</returns>
    public delegate TReturnValue GetCameraSettingValue<in TInParam1, TInParam2, out TReturnValue>(TInParam1 input1, TInParam2 input2);

    /// <summary>
    /// Validated Func.
    /// </summary>
    /// <typeparam name="T">Input value.</typeparam>
    /// <typeparam name="TU">Output value 1.</typeparam>
    /// <typeparam name="TV">Output value 2.</typeparam>
    /// <param name="input">input.</param>
    /// <param name="output">output.</param>
    /// <returns>Output2.</returns>
    public delegate TV ValidatedFunc<in T, TU, out TV>(T input, ref TU output);
}
