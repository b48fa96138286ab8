namespace vehicleContour
{
    /// <summary>
    /// The login box Form1 opens from its menu (hosted in panel1 and found there by the Name
    /// "login") and as a dialog; it logs the operator in as staffLogin does.
    /// </summary>
    public class login : staffLogin
    {
        public login()
        {
            this.Name = "login";
        }
    }
}
