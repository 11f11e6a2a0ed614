/*
 * Pairs a SqlParameter with the value to bind to it, both fixed at construction, for the inherited
 * LoadTable calls that run parameterized selects.
 */
using System.Data.SqlClient;

namespace ClassLibraryGenericDataBase {
    public class SearchKeyPair {
        private SqlParameter _Parameter;
        public SqlParameter Parameter {
            get {
                return _Parameter;
            }
        }

        private object _ParameterValue;
        public object ParameterValue {
            get {
                return _ParameterValue;
            }
        }

        public SearchKeyPair(SqlParameter Parameter, object ParameterValue) {
            this._Parameter = Parameter;
            this._ParameterValue = ParameterValue;
        }
    }
}
