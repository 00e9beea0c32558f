namespace Nokia.Omsi.Data
{
    /// <summary>
    /// This data transfer object (DTO) represents a connection to an OMSI service.
    /// </summary>
    public class ConnectionDTO
    {
        /// <summary>
        /// Plain mutable transfer object with no validation; any field may be null.
        /// </summary>
        private string id;

        private bool phoneConnected;
        private string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionDTO"/> class.
        /// </summary>
        /// <param name="id">The connection id.</param>
        /// <param name="connected"><see langword="true"/> if the connected phone has been put to a connected state; otherwise <see langword="false"/>.</param>
        public ConnectionDTO(string id, bool connected, string description)
        {
            // Neither id nor description is checked, unlike Connection.
            this.id = id;
            phoneConnected = connected;
            this.description = description;
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsPhoneConnected
        {
            get { return phoneConnected; }
            set { phoneConnected = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
