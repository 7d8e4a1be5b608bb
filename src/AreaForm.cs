namespace Thermalanalyzer
{
    // Named by PCBForm.KeysAndWindow.cs's `using static Thermalanalyzer.AreaForm;`; none of its members is used.
    public static class AreaForm
    {
    }
}
