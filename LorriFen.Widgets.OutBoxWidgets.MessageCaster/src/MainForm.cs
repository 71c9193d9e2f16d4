using System;
using System.Collections.Generic;
using ObjectLibrary.BusinessObjects;
using System.Windows.Forms;
using DataGateway;

namespace LorriFen.Widgets.OutBoxWidgets.MessageCaster
{

    #region class MainForm : System.Windows.Forms.Form
    /// <summary>
    /// This class is the main form for this application
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Errors are collected only while this list is non-null. Init creates it, and
        /// HasExceptions tests for it.
        /// </summary>
        private List<Exception> errors;
        #endregion
        
        #region Methods

            #region MessagesTimer_Tick()
            /// <summary>
            /// This method processes the outBox each time the timer ticks
            /// </summary>
            private void MessagesTimer_Tick(object sender, EventArgs e)
            {
                // Disable the timer
                this.MessagesTimer.Enabled = false;

                // Process the outBox
                ProcessOutBox();
                
                // Renable the process
                this.MessagesTimer.Enabled = true;
            }
            #endregion

            #region Init()
            /// <summary>
            /// This method prepares this form for use
            /// </summary>
            public void Init()
            {
                // instantiate the Exceptions collection
                this.Exceptions = new List<Exception>();
            }
            #endregion
            
            #region ProcessOutBox(OutBox outBox)
            /// <summary>
            /// This method sends, or cancels, a single outBox item
            /// </summary>
            private void ProcessOutBox(OutBox outBox)
            {
                // locals
                bool saved = false;
                Gateway gateway = new Gateway();
                // SendEmail sets this on failure. It is only recorded; the returned sent flag
                // alone decides between sent, retry and cancel.
                Exception exception = null;
                
                // The order of checks sets the outcome. An invalid item is cancelled, and so is
                // one whose company has reached its limit. A missing company, a bad licence, or a
                // missing or invalid email account leaves the item unchanged and unsaved, so it is
                // loaded again on the next pass.
                try
                {
                    // if the outBox exists
                    if (outBox != null)
                    {
                        // if the outBox is valid
                        if (outBox.IsValid)
                        {
                            // load the company
                            Company company = gateway.FindCompany(outBox.CompanyID, null);

                            // if the company is valid
                            if ((company != null) && (company.IsValidLicense(outBox.LicenseKey)))
                            {
                                // if the company can send emails
                                if (company.AccountLimit > company.MonthCount)
                                {
                                    // load the email account
                                    EmailAccount emailAccount = gateway.FindEmailAccount(outBox.EmailAccountID, null);

                                    // if the emailAccount is valid
                                    if ((emailAccount != null) && (emailAccount.IsValid))
                                    {
                                        // send the email
                                        bool sent = EmailHelper.SendEmail(outBox, emailAccount, ref exception);

                                        // if an exception exists
                                        if (exception != null)
                                        {
                                            // if the errors collection exists
                                            if (this.HasExceptions)
                                            {
                                                // add
                                                this.Exceptions.Add(exception);
                                            }
                                        }

                                        // if sent
                                        if (sent)
                                        {
                                            // Mark this outBox item as sent
                                            outBox.Sent = true;

                                            // list what was sent
                                            this.ShowMessage("Sent '" + outBox.Subject + "' to " + outBox.ToEmail);
                                        } 
                                        else
                                        {
                                            // increase the count
                                            outBox.Attempts += 1;

                                            // if this message has failed at least 3 times
                                            if (outBox.Attempts >= 3)
                                            {
                                                // kill this outBox object
                                                outBox.Cancelled = true;
                                                // Attempts counts failed sends only, and the item is
                                                // saved after each one. It is retried on later
                                                // passes until the third failure cancels it.
                                                outBox.CancelledReason = "This message could not be sent.";
                                            }
                                        }

                                        // save the outBox item
                                        saved = gateway.SaveOutBox(ref outBox);
                                    }
                                }
                                else
                                {
                                    // kill this outBox object
                                    outBox.Cancelled = true;
                                    // Reached when MonthCount is equal to or above AccountLimit;
                                    // for example, a limit of 500 with a count of 500 cancels,
                                    // while a count of 499 still sends.
                                    outBox.CancelledReason = "Your company has exceeded its account limit.";

                                    // save the outBox item
                                    saved = gateway.SaveOutBox(ref outBox);
                                }
                            }
                        }
                        else
                        {
                            // kill this outBox object
                            outBox.Cancelled = true;
                            outBox.CancelledReason = "The OutBox item was not valid.";

                            // save the outBox item
                            saved = gateway.SaveOutBox(ref outBox);
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the outBox exists
                    if (outBox != null)
                    {
                        // kill this outBox object
                        outBox.Cancelled = true;
                        // Any exception in the block above cancels the item at once, without
                        // counting an attempt. If SaveOutBox throws here, the exception reaches
                        // ProcessOutBox(), whose catch ends the remaining items for this pass.
                        outBox.CancelledReason = "An error occurred sending the em.";

                        // save the outBox item
                        saved = gateway.SaveOutBox(ref outBox);
                    }

                    // if the errors collection exists
                    if (this.HasExceptions)
                    {
                        // Debug
                        this.Exceptions.Add(error);
                        // The message is shown only when the Exceptions list exists.
                        this.ShowMessage("An error occurred in the 'ProcessOutBox' method.");
                    }
                }
            }
            #endregion

            #region ProcessOutBox()
            /// <summary>
            /// This method loads the unsent messages and processes each one
            /// </summary>
            private void ProcessOutBox()
            {
                // locals
                Gateway gateway;
                OutBox outBox;
                List<OutBox> outBoxItems;

                // MessagesTimer_Tick disables the timer around this call, so a slow pass is not
                // entered again by the next tick.
                try
                {
                    // create a new instance of the 'Gateway' object.
                    gateway = new DataGateway.Gateway();

                    // get the outBoxItems
                    outBox = new OutBox();
                    outBox.LoadUnsentMessages = true;
                    // An otherwise empty OutBox with LoadUnsentMessages set is passed as the
                    // filter. When no items come back, this pass does nothing.
                    outBoxItems = gateway.LoadOutBoxs(outBox);

                    // if there are one or more items
                    if (ListHelper.HasOneOrMoreItems(outBoxItems))
                    {
                        // iterate the collection of OutBox objects
                        foreach(OutBox item in outBoxItems)
                        {
                            // Process the outBox item
                            this.ProcessOutBox(item);
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the errors collection exists
                    if (this.HasExceptions)
                    {
                        // Debug
                        this.Exceptions.Add(error);
                        this.ShowMessage("An error occurred in the 'ProcessOutBox' method.");
                    }
                }
            }
            #endregion

            #region ShowMessage(string message)
            /// <summary>
            /// This method adds a message to the messages list
            /// </summary>
            public void ShowMessage(string message)
            {
                // Add this message to the messages
                this.MessagesListBox.Items.Add(message);            
            }
            #endregion
        
        #endregion
        
        #region Properties

            #region Exceptions
            /// <summary>
            /// This property gets or sets the value for 'Exceptions'.
            /// </summary>
            public List<Exception> Exceptions
            {
                get { return errors; }
                // Setting null turns off both error collection and the error messages in the list
                // box.
                set { errors = value; }
            }
            #endregion
            
            #region HasExceptions
            /// <summary>
            /// Gets a value indicating whether this instance has exceptions.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance has exceptions; otherwise, <c>false</c>.
            /// </value>
            public bool HasExceptions
            {
                // True whenever the list exists, even if it holds no exceptions; callers use it as
                // a guard before Add.
                get
                {
                    // initial value
                    bool hasExceptions = (this.Exceptions != null);
                    
                    // return value
                    return hasExceptions;
                }
            }
            #endregion

        #endregion
        
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the MainForm class.
        /// </summary>
        public MainForm()
        {
            // Initialize
            this.InitializeComponent();

            // call the 'Init' method
            this.Init();

        }
        #endregion
    }
    #endregion

}
