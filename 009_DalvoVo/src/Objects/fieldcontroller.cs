namespace DalvoVo
{
    /// <summary>
    /// Object controller for <see cref="TfsField"/> instances.
    /// </summary>
    public class FieldController
    {
        #region Fields

        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsField _field;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldController"/> class.
        /// </summary>
        /// <param name="serverConfiguration">
        /// The server configuration.
        /// </param>
        /// <param name="field">
        /// The field to handle.
        /// </param>
        public FieldController(ServerConfiguration serverConfiguration, TfsField field)
        {
            // Both arguments are required; a null for either throws ArgumentNullException before
            // any field is set.
            if (serverConfiguration == null)
            {
                throw new System.ArgumentNullException(nameof(serverConfiguration));
            }

            if (field == null)
            {
                throw new System.ArgumentNullException(nameof(field));
            }

            // The controller keeps the field it was given and never replaces it, so Field always
            // returns that instance.
            this._serverConfiguration = serverConfiguration;
            this._field = field;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the field handled by this controller.
        /// </summary>
        public TfsField Field => this._field;

        /// <summary>
        /// Gets the server configuration used by this controller.
        /// </summary>
        public ServerConfiguration ServerConfiguration => this._serverConfiguration;

        #endregion
    }
}
