/*
 * Reads the settings row: Consultar returns a new Configuracao holding Versao and QtdTemplatesBio
 * from the Configuracao table, or default values when the table is empty.
 */
using System;
using System.Data.Common;
using BrasaRa.DA;

namespace CyteZo.BI
{
    public class Configuracao : AcessoBanco
    {
        public String Versao { get; set; }
        public Int32 QtdTemplatesBio { get; set; }
        public Configuracao() { }

        public Object Consultar()
        {
            var objReturn = new Configuracao();
            var strSql = "SELECT * FROM Configuracao";
            using (var dr = base.ExecuteReader(strSql))
            {
                // Only the first row is read; any further rows are ignored.
                if (dr.Read())
                {
                    objReturn.Versao = base.ValidarDadoString(dr["Versao"]);
                    objReturn.QtdTemplatesBio = base.ValidarDadoInt(dr["QtdTemplatesBio"]);
                }
            }
            return objReturn;
        }

    }
}
