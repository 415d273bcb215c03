// Stand-in for the accelerometer (Microsoft.Devices.Sensors, as Windows Phone and MonoGame's
// mobile platforms had it): the device lies still, face up, so once started it reads only
// gravity, 1 g along -Z.
using Microsoft.Xna.Framework;

namespace Microsoft.Devices.Sensors
{
    public sealed class Accelerometer
    {
        public SensorState State { get; private set; }

        public AccelerometerReading CurrentValue { get { return new AccelerometerReading(); } }

        public void Start() { State = SensorState.Ready; }
    }

    public struct AccelerometerReading
    {
        /// <summary>In g.</summary>
        public Vector3 Acceleration { get { return new Vector3(0f, 0f, -1f); } }
    }

    public enum SensorState
    {
        Disabled,
        Ready,
    }
}
