namespace NationalInstruments.Internal;

using System;

internal class NIAssemblyInfo
{
    public const string Version = "9.0.0.0";
    public const string ReadableFileVersion = "9.10.0f685";
    public const string FileVersion = "9.10.0.49837";
    public const string ProductVersion = "2023 Q4";
    public const int FileBuildYear = 2023;
}
