using System;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Business-layer operations on text fields. Each method reads its subject from parameters[0],
    /// has TextFieldWriterBase build the stored procedure parameters, runs them through
    /// DataManager.TextFieldManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class TextFieldMethods
    {
        /// <summary>
        /// Every database call goes through this, so it must be set before any method runs.
        /// </summary>
        private DataAccessComponent.DataManager.DataManager dataManager;

        #region Constructor
        /// <summary>
        /// The data manager is stored through the property with no null check.
        /// </summary>
        public TextFieldMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }
        #endregion

        #region Internal Methods

        #region DeleteTextField
        /// <summary>
        /// Deletes the text field in parameters[0]. A null or closed connector throws. If
        /// parameters[0] is not a TextField, nothing runs and result.Boolean stays unset, which
        /// callers must not read as False.
        /// </summary>
        internal PolymorphicObject DeleteTextField(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteTextFieldStoredProcedure deleteProcedureParameters
                = null;
            ObjectLibrary.BusinessObjects.TextField textFieldObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                // This check comes before any parameter is read, so no procedure is built without
                // a live connection.
                throw new Exception("The database connection is not available.");
            }
            else
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.TextField != null)
                {
                    textFieldObject = (ObjectLibrary.BusinessObjects.TextField)parameters[0].ObjectValue;

                    //Continue if the text field is not null
                    if (textFieldObject != null)
                    {
                        //Create the Procedure Parameters Object
                        deleteProcedureParameters =
                            DataAccessComponent.DataManager.Writers.TextFieldWriterBase
                            .CreateDeleteTextFieldStoredProcedure(textFieldObject);
                    }
                }

                // This is still null when parameters[0] held no TextField, and then the delete is
                // skipped.
                if (deleteProcedureParameters != null)
                {
                    //Execute the command and retrieve the indicator of success
                    blnStatus = DataManager.TextFieldManager.DeleteTextField(deleteProcedureParameters, dataConnector);

                    //Assign the bolean result to the polymorphic result parameter
                    result.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
                    if (blnStatus == true)
                    {
                        result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                    }
                    else
                    {
                        result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                    }
                }
            }

            return result;
        } 
        #endregion

        #region FetchAll
        /// <summary>
        /// Lists text fields, with parameters[0] as an optional filter. Any value that is not a
        /// TextField sends null to the writer. If the manager returns null, result.ObjectValue
        /// stays unset.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TextFieldCollection collection = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllTextFieldsStoredProcedure storedProcedureParameters = null;
            ObjectLibrary.BusinessObjects.TextField textFieldObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                throw new Exception("The database connection is not available.");
            }
            else
            {
                // This explicit null keeps the variable definitely assigned when the type test
                // fails, so the writer call compiles.
                textFieldObject = null;
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.TextField != null)
                {
                    textFieldObject = (ObjectLibrary.BusinessObjects.TextField)parameters[0].ObjectValue;
                }

                //Create the Procedure Parameters Object
                storedProcedureParameters =
                    DataAccessComponent.DataManager.Writers.TextFieldWriterBase.
                    CreateFetchAllTextFieldsStoredProcedure(textFieldObject);
            }

            // A null from the writer throws as well, so no result is returned without the fetch
            // having run.
            if (storedProcedureParameters != null)
            {//Execute the command and retrieve the collection
                collection = DataManager.TextFieldManager.FetchAllTextFields(storedProcedureParameters, dataConnector);

                //Assign the collection to the polymorphic result parameter
                if (collection != null)
                {
                    result.ObjectValue = collection;
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region FindTextField
        /// <summary>
        /// Looks up one text field, using parameters[0] as the key. A parameters[0] that is not a
        /// TextField throws. A null or closed connector throws as well. ObjectValue stays unset
        /// when nothing matches.
        /// </summary>
        internal PolymorphicObject FindTextField(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TextField textFieldObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindTextFieldStoredProcedure storedProcedureParameters = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.TextField != null)
                {
                    textFieldObject = (ObjectLibrary.BusinessObjects.TextField)parameters[0].ObjectValue;

                    //Continue if the text field is not null
                    if (textFieldObject != null)
                    {
                        //Create the Procedure Parameters Object
                        storedProcedureParameters =
                            DataAccessComponent.DataManager.Writers.TextFieldWriterBase.
                            CreateFindTextFieldStoredProcedure(textFieldObject);
                    }

                    if (storedProcedureParameters != null)
                    {//Execute the command and retrieve the text field
                        // The input variable now holds the found object instead of the caller's
                        // argument.
                        textFieldObject = DataManager.TextFieldManager.FindTextField(storedProcedureParameters, dataConnector);

                        //Assign the found text field to the polymorphic result parameter
                        if (textFieldObject != null)
                        {
                            result.ObjectValue = textFieldObject;
                        }
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a TextField.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region InsertTextField
        /// <summary>
        /// Inserts the text field in parameters[0], and result.IntegerValue carries the manager's
        /// return value. A parameters[0] that is not a TextField throws. A null or closed connector
        /// throws as well.
        /// </summary>
        internal PolymorphicObject InsertTextField(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TextField textFieldObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertTextFieldStoredProcedure insertProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.TextField != null)
                {
                    textFieldObject = (ObjectLibrary.BusinessObjects.TextField)parameters[0].ObjectValue;

                    //Continue if the text field is not null
                    if (textFieldObject != null)
                    {
                        //Create the Procedure Parameters Object
                        insertProcedureParameters =
                            DataAccessComponent.DataManager.Writers.TextFieldWriterBase.
                            CreateInsertTextFieldStoredProcedure(textFieldObject);
                    }

                    if (insertProcedureParameters != null)
                    {
                        //Execute the command and retrieve the integer result
                        result.IntegerValue = DataManager.TextFieldManager.InsertTextField(insertProcedureParameters, dataConnector);
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a TextField.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region UpdateTextField
        /// <summary>
        /// Updates the text field in parameters[0] and sets result.Boolean to True or False. When
        /// the writer returns null, this throws. When parameters[0] is not a TextField, an
        /// empty result comes back without an exception. A connector that is down throws.
        /// </summary>
        internal PolymorphicObject UpdateTextField(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.TextField textFieldObject = null;

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateTextFieldStoredProcedure updateProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.TextField != null)
                {
                    textFieldObject = (ObjectLibrary.BusinessObjects.TextField)parameters[0].ObjectValue;

                    //Continue if the text field is not null
                    if (textFieldObject != null)
                    {
                        //Create the Procedure Parameters Object
                        updateProcedureParameters =
                            DataAccessComponent.DataManager.Writers.TextFieldWriterBase.
                            CreateUpdateTextFieldStoredProcedure(textFieldObject);
                    }

                    // A null writer result lands in the else branch and throws.
                    if (updateProcedureParameters != null)
                    {
                        //Execute the command and retrieve the indicator of success
                        blnStatus = DataManager.TextFieldManager.UpdateTextField(updateProcedureParameters, dataConnector);

                        //Assign the bolean result to the polymorphic result parameter
                        result.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
                        if (blnStatus == true)
                        {
                            result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                        }
                        else
                        {
                            result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                        }
                    }
                    else
                    {
                        throw new Exception("The update procedure could not be built.");
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// The setter is public, so the data manager can be replaced after construction. The new
        /// one serves every later call.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            set { dataManager = value; }
            get { return dataManager; }
        }
        #endregion
    }
}
