namespace WindowsFormsApp1.Model
{
    public class Participantes
    {
        public Participantes()
        {


        }

    }
}
