/*
 * Defines three assignment choices with fixed numeric values 0, 1 and 2.
 */
using Vector.CANalyzer.Serialization;
using Vector.CANalyzer;

namespace Vector.CANalyzer.Wlan.Types
{
    public enum EAssignmentType {
        /// <summary>
        /// Zero, so an uninitialized field of this enum reads as Keep.
        /// </summary>
        Keep = 0,
        Specific = 1,
        Clear = 2,
    }
}
