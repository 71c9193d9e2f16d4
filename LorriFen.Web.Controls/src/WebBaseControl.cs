namespace LorriFen.Web.Controls
{

    #region Class WebBaseControl
    /// <summary>
    /// This class is a base class that implements FrameworkInitialize that loads the control
    /// on the aspx page from within itself at design time (so it doesn't have to be dragged
    /// into designer like the stock controls do)
    /// </summary>
    public class WebBaseControl : System.Web.UI.UserControl
    {

        #region Methods

                #region Construct()
        /// <summary>
        /// method returns the Construct
        /// </summary>
        protected override void Construct()
        {
            // base call
            base.Construct();
        }
        #endregion
        
        #region FrameworkInitialize()
        /// <summary>
        /// method returns the Framework Initialize
        /// </summary>
        protected override void FrameworkInitialize()
        {
            // base call
            base.FrameworkInitialize();

            // Locals
            string text = string.Empty;

            // Get a stream for this type that contains the control markup
            System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(this.GetType(), this.GetType().Name + ".ascx");

            // This particular stream uses a UTF8 character encoding
            using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
            {
                // Read to the end
                text = reader.ReadToEnd();
            }

            // Parse the control markup into the corresponding control
            System.Web.UI.Control control = this.Page.ParseControl(text);

            // Add it to the user control
            this.Controls.Add(control);

        }
        #endregion
                
        #endregion

    }
    #endregion

}
