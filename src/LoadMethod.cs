namespace Sizer
{
    /// <summary>
    /// Which assembly a Resourcer reads its embedded resources from.
    /// </summary>
    public enum LoadMethod
    {
        FromCurrentCode,    // the assembly that holds Resourcer
        FromCallingCode     // the assembly that calls the Resourcer constructor
    }
}
