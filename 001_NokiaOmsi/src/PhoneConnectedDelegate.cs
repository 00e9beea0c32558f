using Nokia.Omsi.Data;

namespace Nokia.Omsi
{
    /// <summary>
    /// This delegate handles the phone connection of the module.
    /// </summary>
    /// <param name="omsiConnection">The omsi connection.</param>
    public delegate void PhoneConnectedDelegate(Connection omsiConnection);
}
