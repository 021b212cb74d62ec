/*
 * Holds one user name with two flags: whether that user may create backups and whether they may
 * restore them. All three are plain get/set properties with no checks.
 */
using System;

namespace TopBackup.BI
{
    public class PermicaoBackup
    {
        private Boolean permiteCriar;
        private Boolean permiteRestaurar;
        private String nomeUsuario;

        public Boolean PermiteCriar
        {
            get { return permiteCriar; }
            set { permiteCriar = value; }
        }
        public Boolean PermiteRestaurar
        {
            get { return permiteRestaurar; }
            set { permiteRestaurar = value; }
        }
        public String NomeUsuario
        {
            get { return nomeUsuario; }
            set { nomeUsuario = value; }
        }
    }
}
