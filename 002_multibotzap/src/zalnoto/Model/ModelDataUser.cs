/*
 * The account's own number and name, as MBZ.perfil() returns them.
 */
namespace zalnoto.Model
{
    public class ModelDataUser
    {
        public string Number { get; set; }
        public string Name { get; set; }
    }
}
