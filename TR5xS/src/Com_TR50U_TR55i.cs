/*
 * Behaves exactly like Com_TR50U_TR5xS; only a constructor is declared, and it just calls the
 * base.
 */
namespace TR5xS {
    class Com_TR50U_TR55i : Com_TR50U_TR5xS
    {
        public Com_TR50U_TR55i() : base()
        {
        }

    }
}
