/*
 * Routes delete, fetch-all, find, insert and update requests for Country objects through the
 * application controller's data bridge, with Save choosing between insert and update. Each data
 * call has the same shape: the Country is wrapped in a one-item PolymorphicObjectCollection, a
 * DataOperationMethod delegate is bound to the matching CountryMethods member, and both go to
 * PerformDataOperation with a function name and area. The PolymorphicObject that comes back is
 * then unpacked. Exceptions stop inside each method: they are logged when ErrorProcessor is set,
 * and the method returns its default of false, null or -1.
 */
using System;

using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;


namespace ApplicationLogicComponent.Controllers
{
    public class CountryController
    {
        /// <summary>
        /// Receives exceptions from every data call; it may be null, in which case failures are
        /// dropped without logging.
        /// </summary>
        ErrorHandler errorProcessor;
        ApplicationController appController;

        /// <summary>
        /// Stores both collaborators through the properties without checking them, so a null
        /// controller only shows up when a data method dereferences it inside its try block.
        /// </summary>
        public CountryController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }
    #region Helper functions

        /// <summary>
        /// Puts the Country into the ObjectValue of a single PolymorphicObject inside a new
        /// collection, which is the parameter shape PerformDataOperation takes; a null country
        /// still produces a one-item collection.
        /// </summary>
        PolymorphicObjectCollection CreateCountryParameter(Country country)
        {
            PolymorphicObjectCollection poc = new PolymorphicObjectCollection();
            PolymorphicObject p = new PolymorphicObject();
            p.ObjectValue = country;

            poc.Add(p);

            return poc;
        }

        #endregion Helper functions

        #region Public Methods

        /// <summary>
        /// Returns true only when the bridge result carries a Boolean whose Value equals
        /// NullableBooleanEnum.True; a null argument, a null result, any other value or a caught
        /// exception all give false.
        /// </summary>
        public bool Delete(Country tempCountry)
        {
            bool result = false;

            // The same funcName and funcArea pair goes to PerformDataOperation and, on failure, to
            // LogError, so both refer to this call.
            string funcName = "DeleteCountry";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempCountry != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.CountryMethods.DeleteCountry);
                    PolymorphicObjectCollection p = CreateCountryParameter(tempCountry);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        if (returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Logging is skipped when no ErrorProcessor is set; either way the exception goes
                // no further and result keeps its false default.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the CountryCollection the bridge produces, or null when the result is null,
        /// holds another type, or an exception is caught; the argument is not null-checked, so a
        /// null Country is still wrapped and passed to CountryMethods.FetchAll.
        /// </summary>
        public CountryCollection FetchAll(Country tempCountry)
        {
            CountryCollection resultCollection = null;

            string funcName = "FetchAll";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.CountryMethods.FetchAll);
                PolymorphicObjectCollection p = CreateCountryParameter(tempCountry);

                PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                // The as-test rejects a missing or differently typed ObjectValue, so the cast
                // below cannot throw.
                if (returnObject != null && returnObject.ObjectValue as CountryCollection != null)
                {
                    resultCollection = (CountryCollection)returnObject.ObjectValue;
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return resultCollection;
        }

        /// <summary>
        /// Returns the Country the bridge yields for the given one, or null for a null argument, a
        /// null or non-Country result, or a caught exception.
        /// </summary>
        public Country Find(Country tempCountry)
        {
            Country country = null;

            string funcName = "Find";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempCountry != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.CountryMethods.FindCountry);
                    PolymorphicObjectCollection p = CreateCountryParameter(tempCountry);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null && returnObject.ObjectValue as Country != null)
                    {
                        country = (Country)returnObject.ObjectValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return country;
        }

        /// <summary>
        /// Returns the bridge result's IntegerValue; -1 remains when the argument or the result is
        /// null or an exception is caught.
        /// </summary>
        public int Insert(Country country)
        {
            int result = -1;

            string funcName = "Insert";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (country != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.CountryMethods.InsertCountry);
                    PolymorphicObjectCollection p = CreateCountryParameter(country);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        result = returnObject.IntegerValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// Chooses the operation from IsNew. If Insert returns 17, that value is above zero, so
        /// UpdateIdentity(17) runs and the method returns true; a result of 0 or -1 leaves the
        /// object untouched and returns false. A null argument returns false without any data call.
        /// </summary>
        public bool Save(ref Country country)
        {
            bool result = false;
            int insertResult;

            if (country != null)
            {
                if (country.IsNew)
                {
                    insertResult = this.Insert(country);
                    if (insertResult > 0)
                    {
                        country.UpdateIdentity(insertResult);
                        result = true;
                    }
                }
                else
                {
                    result = this.Update(country);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the bridge result and its Boolean are both non-null and
        /// Boolean.Value equals NullableBooleanEnum.True; any other outcome, including a null
        /// argument or a caught exception, gives false.
        /// </summary>
        public bool Update(Country country)
        {
            bool result = false;

            string funcName = "Update";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (country != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.CountryMethods.UpdateCountry);
                    PolymorphicObjectCollection p = CreateCountryParameter(country);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    // Boolean is null-tested before Value is read, so a result without a Boolean
                    // counts as failure instead of throwing.
                    if (returnObject != null && returnObject.Boolean != null &&
                        returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Gets or sets the factory with which this controller should
        /// perform data operations.
        /// </summary>
        public ApplicationController AppController
        {
            get
            {
                return this.appController;
            }
            set
            {
                this.appController = value;
            }
        }

        /// <summary>
        /// Gets or sets the ErrorProcessor that will be used to purpose any errors
        /// that may occur while executing any of the methods in this class.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get
            {
                return errorProcessor;
            }
            set
            {
                errorProcessor = value;
            }
        }
        #endregion Properties
 	}
}
