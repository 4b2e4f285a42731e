/*
 * Declares an empty class that has only a parameterless constructor.
 */
using System.Data.SQLite;

namespace WindowsFormsApp1.Model
{
    class EstoqueDAL
    {
        public EstoqueDAL()
        {
            
        }
    }
}
