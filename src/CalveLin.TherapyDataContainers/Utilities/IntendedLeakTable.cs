namespace CalveLin.TherapyDataContainers.Utilities
{
    /// <summary>
    /// The intended leak of a vented mask: the flow (L/min) its exhalation port lets out at a given pressure (cmH2O).
    /// Leak above it is unintended leak.
    /// </summary>
    public static class IntendedLeakTable
    {
        // Pressure (cmH2O) and intended leak (L/min), by increasing pressure: an orifice flow, about 10 * sqrt(pressure).
        private static readonly float[,] Table =
        {
            { 0f, 0f }, { 1f, 10.0f }, { 2f, 14.1f }, { 3f, 17.3f }, { 4f, 20.0f }, { 5f, 22.4f }, { 6f, 24.5f },
            { 7f, 26.5f }, { 8f, 28.3f }, { 9f, 30.0f }, { 10f, 31.6f }, { 12f, 34.6f }, { 14f, 37.4f }, { 16f, 40.0f },
            { 18f, 42.4f }, { 20f, 44.7f }, { 22f, 46.9f }, { 25f, 50.0f }, { 30f, 54.8f }, { 35f, 59.2f }, { 40f, 63.2f }
        };

        /// <summary>
        /// Gets the intended leak at a pressure, interpolating linearly between the table's pressures.
        /// Pressures below the table (such as -1, no pressure recorded) give no intended leak; pressures above it the last entry.
        /// </summary>
        public static float GetIntendedLeakAtPressure(float pressure)
        {
            int last = Table.GetLength(0) - 1;
            if (pressure <= Table[0, 0])
            {
                return Table[0, 1];
            }

            if (pressure >= Table[last, 0])
            {
                return Table[last, 1];
            }

            int upper = 1;
            while (Table[upper, 0] < pressure)
            {
                upper++;
            }

            float lowPressure = Table[upper - 1, 0];
            float lowLeak = Table[upper - 1, 1];
            return lowLeak + (pressure - lowPressure) * (Table[upper, 1] - lowLeak) / (Table[upper, 0] - lowPressure);
        }
    }
}
