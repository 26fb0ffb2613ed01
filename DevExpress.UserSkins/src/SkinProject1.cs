    /*
     * Returns a custom skin's name and resource prefix as a two-string array.
     */
    namespace DevExpress.UserSkins {
    public class SkinProject1 {
        public SkinProject1() {
        }        
        public string[] SkinInfo1 {
            get {
                // The array is built fresh on every read, so a caller that edits it never changes
                // what later reads return.
                string[] s = new string[2];
                // Specify the skin name.
                s[0] = @"WSIBlue";
                // Specify the prefix that marks user skin resources.
                s[1] = @"wsiblue.";
                return s;
            }
        }
    }
}
