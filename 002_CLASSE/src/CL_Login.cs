/*
 * Carries a login name and password pair for sign-in.
 */
using System;

namespace CLASSE
{
    public class CL_Login
    {
        public String u_login {get; set;}
        public String u_senha { get; set; }

        public CL_Login()
        {

        }
    }
}
