namespace GWOPForms.Properties
{
    internal class Resources
    {
    }
}
