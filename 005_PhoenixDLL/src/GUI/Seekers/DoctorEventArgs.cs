using System;

using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Seekers
{
    /// <summary>
    /// Arguments associés à l'événement "WhenSelected".
    /// </summary>
    public class DoctorEventArgs : EventArgs
    {
        /// <summary>
        /// Mémorise le Médecin.
        /// </summary>
        private DoctorManager vDoctorManager;

        /// <summary>
        /// Ecrase le constructeur par défaut.
        /// </summary>
        /// <param name="_DoctorManager">Instance de DoctorManager.</param>
        public DoctorEventArgs(DoctorManager _DoctorManager)
        {
            // The selected doctor raised with the WhenSelected event; it may be replaced through
            // the property.
            vDoctorManager = _DoctorManager;
        }

        public DoctorManager DoctorManager
        {
            get { return vDoctorManager; }
            set { vDoctorManager = value; }
        }
    }
}
