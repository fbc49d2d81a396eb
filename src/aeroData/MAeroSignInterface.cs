namespace aeroData {
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
#if NDEBUG
#endif

    /***************************************
     * Aero Signing Functions              *
     ***************************************/

    class MAeroSignInterface
    {

        public bool IsSign { get { return m_bSign; } }

        private bool m_bSign = false;
        private int m_nMaxSizeToEncrypt = 2000000;

        [DllImport("aeroSign-dll.dll", EntryPoint = "ReadSignDirFiles", CharSet = CharSet.Ansi)]
        unsafe public static extern Int32 ReadSignDirFilesDLL(char[] in_strTextureDirectory,
                                                                            StringBuilder out_strDummy,
                                                                            Int32 in_nOutMaxLen,
                                                                            Int32 in_nDeveloper);

        [DllImport("aeroSign-dll.dll", EntryPoint = "SignDirFiles", CharSet = CharSet.Ansi)]
        unsafe public static extern Int32 SignDirFilesDLL(char[] in_strTextureDirectory, char[] in_strEMail, char[] in_strActKey,
                                                                            StringBuilder out_strDummy,
                                                                            Int32 in_nOutMaxLen,
                                                                            Int32 in_nDeveloper);

        [DllImport("aeroSign-dll.dll", EntryPoint = "EncryptDirFiles", CharSet = CharSet.Ansi)]
        unsafe public static extern Int32 EncryptDirFilesDLL(char[] in_strSceneryDirectory, char[] in_strFileExt,
            Int32 in_nMaxSizeToEncrypt,
            Int32 in_bRemoveOld, StringBuilder out_strDummy, Int32 in_nOutMaxLen, Int32 in_nShowErrMesg);

        [DllImport("aeroSign-dll.dll", EntryPoint = "DecryptDirFiles", CharSet = CharSet.Ansi)]
        unsafe public static extern Int32 DecryptDirFilesDLL(char[] in_strSceneryDirectory, char[] in_strFileExt,
            Int32 in_nMaxSizeToEncrypt,
            Int32 in_bRemoveOld, StringBuilder out_strDummy, Int32 in_nOutMaxLen, Int32 in_nShowErrMesg);

        public Boolean ReadSignDirFiles(String in_strTextureDirectory)
        {
            char[] textureDir = in_strTextureDirectory.ToCharArray();

            Int32 nMaxLen = 10;
            System.Text.StringBuilder strDummy = new System.Text.StringBuilder(nMaxLen);
            for (Int32 kk = 0; kk < nMaxLen - 1; kk++) { strDummy.Append('\t'); }
            strDummy.Append('\0');
            try
            {
                ReadSignDirFilesDLL(textureDir, strDummy, nMaxLen, 0);
            }
            catch (SystemException)
            {
            }
            return (true);
        }

        public Boolean SignDirFiles(String in_strTextureDirectory, String in_strEMail, String in_strActKey)
        {
            if (in_strTextureDirectory == "" || in_strEMail == "" || in_strActKey == "")
                return (false);
            char[] textureDir = in_strTextureDirectory.ToCharArray();

            char[] eMail = in_strEMail.ToCharArray();

            char[] actKey = in_strActKey.ToCharArray();

            Int32 nMaxLen = 10;
            System.Text.StringBuilder strDummy = new System.Text.StringBuilder(nMaxLen);
            for (Int32 kk = 0; kk < nMaxLen - 1; kk++) { strDummy.Append('\t'); }
            strDummy.Append('\0');
            try
            {
                SignDirFilesDLL(textureDir, eMail, actKey, strDummy, nMaxLen, 0);
            }
            catch (SystemException)
            {
            }
            return (true);
        }

        public Boolean EncryptDirFiles(String in_strSceneryDirectory)
        {
            if (in_strSceneryDirectory == "" || in_strSceneryDirectory == null)
                return (false);

            char[] sceneryDir = in_strSceneryDirectory.ToCharArray();

            String strExt = "*";
            char[] strFileExt = strExt.ToCharArray();

            Int32 nMaxLen = 10;
            System.Text.StringBuilder strDummy = new System.Text.StringBuilder(nMaxLen);
            for (Int32 kk = 0; kk < nMaxLen - 1; kk++) { strDummy.Append('\t'); }
            strDummy.Append('\0');
            try
            {
                EncryptDirFilesDLL(sceneryDir, strFileExt, m_nMaxSizeToEncrypt, 0, strDummy, nMaxLen, 0);
            }
            catch (SystemException Ex)
            {
                Ex.ToString();
            }
            return (true);
        }

        public Boolean DecryptDirFiles(String in_strSceneryDirectory)
        {
            if (in_strSceneryDirectory == "" || in_strSceneryDirectory == null)
                return (false);

            char[] sceneryDir = in_strSceneryDirectory.ToCharArray();

            String strExt = "*";
            char[] strFileExt = strExt.ToCharArray();

            Int32 nMaxLen = 10;
            System.Text.StringBuilder strDummy = new System.Text.StringBuilder(nMaxLen);
            for (Int32 kk = 0; kk < nMaxLen - 1; kk++) { strDummy.Append('\t'); }
            strDummy.Append('\0');
            try
            {
                DecryptDirFilesDLL(sceneryDir, strFileExt, m_nMaxSizeToEncrypt, 0, strDummy, nMaxLen, 0);
            }
            catch (SystemException Ex)
            {
                Ex.ToString();
            }
            return (true);
        }


    }
}
