using System;

namespace GWOPForms
{
    public class Const
    {
        /// <summary>
        /// Folder, od którego zaczynają okna wyboru plików.
        /// </summary>
        public static string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    }
}
