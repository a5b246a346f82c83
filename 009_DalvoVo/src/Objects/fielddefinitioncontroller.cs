namespace DalvoVo
{
    /// <summary>
    /// Object controller for <see cref="TfsFieldDefinition"/> instances.
    /// </summary>
    public class FieldDefinitionController
    {
        #region Fields

        private readonly ServerConfiguration _serverConfiguration;
        private readonly TfsFieldDefinition _fieldDefinition;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldDefinitionController"/> class.
        /// </summary>
        /// <param name="serverConfiguration">
        /// The server configuration.
        /// </param>
        /// <param name="fieldDefinition">
        /// The field definition.
        /// </param>
        public FieldDefinitionController(ServerConfiguration serverConfiguration, TfsFieldDefinition fieldDefinition)
        {
            // Both arguments are required; a null for either throws ArgumentNullException before
            // any field is set.
            if (serverConfiguration == null)
            {
                throw new System.ArgumentNullException(nameof(serverConfiguration));
            }

            if (fieldDefinition == null)
            {
                throw new System.ArgumentNullException(nameof(fieldDefinition));
            }

            // The controller keeps the definition it was given and never replaces it, so
            // FieldDefinition always returns that instance.
            this._serverConfiguration = serverConfiguration;
            this._fieldDefinition = fieldDefinition;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the field definition handled by this controller.
        /// </summary>
        public TfsFieldDefinition FieldDefinition => this._fieldDefinition;

        /// <summary>
        /// Gets the server configuration used by this controller.
        /// </summary>
        public ServerConfiguration ServerConfiguration => this._serverConfiguration;

        #endregion
    }
}
