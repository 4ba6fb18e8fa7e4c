using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.Interaction.Prescription
{
    /// <summary>
    /// The logic of the device prescription (Rx) settings page: the prescription last sent to the patient's device.
    /// </summary>
    internal class DevicePrescriptionSettingsLogic
    {
        /// <summary>
        /// Initializes the logic with the patient's device prescription.
        /// </summary>
        /// <param name="rxInteraction">The prescription sent to the device, with the time it was sent.</param>
        /// <param name="patient">The patient the prescription is for.</param>
        public DevicePrescriptionSettingsLogic(DeviceRxInteraction rxInteraction, Patient patient)
        {
            RxInteraction = rxInteraction;
        }

        /// <summary>
        /// Gets the prescription sent to the device.
        /// </summary>
        public DeviceRxInteraction RxInteraction { get; private set; }
    }
}
