/*
 * Runs the same string and email checks as the business-layer Validation. Both methods are
 * protected, so only code in a derived class can call them. Results come back as a bool, with the
 * reason for a failure in the public msg field.
 */
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace taqeemi.DAL
{
        public class Validation
        {
                public string msg = "";
                /// <summary>
                /// Tests run in order: null, blank after Trim, "0" after Trim, then the pattern,
                /// stopping at the first failure. The pattern allows only letters, digits,
                /// whitespace and commas. An empty string never reaches the pattern because the
                /// blank test catches it first.
                /// </summary>
                protected bool CheckMyString(string _MyString)
                {
                        if (_MyString == null)
                        {
                                msg = " Cant Be Null";
                                return false;
                        }
                        if (_MyString.Trim() == "")
                        {
                                msg = " Cant Be Empty";
                                return false;
                        }
                        if (_MyString.Trim() == "0")
                        {
                                msg = " Cant = 0";
                                return false;
                        }

                        Regex _Pattern = new Regex(@"^[a-zA-Z0-9\s,]*$");
                        if (!_Pattern.IsMatch(_MyString))
                        {
                                msg = " Must be Between (a-z / 0-9)";
                                return false;
                        }
                        return true;
                }

                /// <summary>
                /// True only when MailAddress parses the input and its Address equals the unchanged
                /// input. A parse exception sets msg, while a mismatch returns false and leaves msg
                /// untouched.
                /// </summary>
                protected bool CheckMyEmail(string _MyEmail)
                {
                        try
                        {
                                MailAddress _MailAddress = new MailAddress(_MyEmail);
                                return _MailAddress.Address == _MyEmail;
                        }
                        catch
                        {
                                msg = " Incorrect Format ";
                                return false;
                        }

                }
        }
}
