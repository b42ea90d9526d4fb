using System;

namespace EMP_Login
{
    /// <summary>
    /// Holds one feedback entry's name, email and comment for DAL.empfeedback.
    /// </summary>
    public class EMP_Fed_BAL
    {
        public string fnm;
        public string femail;
        public string fcmt;
    }
}
