/*
 * Plain data holder for one adjustment group record: an integer id and address plus name,
 * variable-name, description and mark strings, with no validation or logic.
 */
namespace WELNORA.Models
{
    public class AdjustGroup
    {
        /// <summary>
        /// No field has an initializer, so the strings start null and the ints start at zero until
        /// set.
        /// </summary>
        private int _id;
        private int _address;
        private string _cnName;
        private string _enName;
        private string _varName;
        private string _describe;
        private string _mark;

        public int Id { get => _id; set => _id = value; }
        public int Address { get => _address; set => _address = value; }
        public string CnName { get => _cnName; set => _cnName = value; }
        public string EnName { get => _enName; set => _enName = value; }
        public string VarName { get => _varName; set => _varName = value; }
        public string Describe { get => _describe; set => _describe = value; }
        public string Mark { get => _mark; set => _mark = value; }

    }
}
