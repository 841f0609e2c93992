namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Colour gradients of range visualizations.
    /// </summary>
    internal enum LegendGradientType
    {
        /// <summary>
        ///     Blue for low values through green to red for high values.
        /// </summary>
        Spectrum
    }
}
