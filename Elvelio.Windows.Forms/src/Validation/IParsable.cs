/*
 * Declares the contract for parsing a string into a requested CLR type.
 */
using System;
namespace Elvelio.Windows.Forms.Validation
{
    interface IParsable
    {
        bool TryParse(System.Type type, string stringvalue, out object outvalue);
    }
}
