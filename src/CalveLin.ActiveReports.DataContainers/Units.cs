namespace CalveLin.ActiveReports.DataContainers
{
    public enum UnitOfPressure
    {
        cmH2O, hPa, mb
    }

    /// <summary>
    /// The temperature unit. The callers spell Celsius and Fahrenheit two ways each; both spellings are one value.
    /// </summary>
    public enum UnitOfTemperature
    {
        Celcius, Celsius = Celcius, Fahrenheit, FAHRENHEIT = Fahrenheit
    }
}
