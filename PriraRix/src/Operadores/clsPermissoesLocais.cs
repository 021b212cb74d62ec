/*
 * Holds one operator's access settings as a bag of independent properties: permission objects for
 * each area plus five boolean flags. Nothing here reads or checks them. Every field has an
 * initializer, so a new instance is complete without any constructor work, and each property
 * simply reads or replaces its field.
 */
using BrasaRa.DA;

namespace PriraRix.Operadores
{
    /// <summary>
    ///  Classe de operações cadastro de Grupo de Permissões
    /// </summary>
    public class clsPermissoesLocais : AcessoBanco
    {
        #region Propriedades

        /// <summary>
        /// Each object field starts as a fresh instance, so getters never return null unless a
        /// caller assigns null through a setter. Pessoa and Marcacao use clsPermissoesGerais,
        /// Relatorios uses clsPermissoesRelatorio, and every other area uses clsPermissoesEvento.
        /// </summary>
        clsPermissoesEvento empresa = new clsPermissoesEvento();
        clsPermissoesGerais pessoa = new clsPermissoesGerais();
        clsPermissoesEvento perfilPessoa = new clsPermissoesEvento();
        clsPermissoesEvento horarios = new clsPermissoesEvento();
        clsPermissoesEvento grupoPermissoes = new clsPermissoesEvento();
        clsPermissoesEvento operador = new clsPermissoesEvento();
        clsPermissoesEvento configuracao = new clsPermissoesEvento();
        clsPermissoesEvento mensagem = new clsPermissoesEvento();
        clsPermissoesEvento arquivo = new clsPermissoesEvento();
        clsPermissoesEvento equipamento = new clsPermissoesEvento();
        clsPermissoesEvento monitoramento = new clsPermissoesEvento();
        clsPermissoesRelatorio relatorios = new clsPermissoesRelatorio();
        clsPermissoesEvento pagamentoPessoas = new clsPermissoesEvento();
        clsPermissoesGerais marcacao = new clsPermissoesGerais();
        /// <summary>
        /// All five flags start false and change only through their setters.
        /// </summary>
        bool restauraBackup = false;
        bool criaBackup = false;
        bool biometria = false;
        bool bt = false;
        bool bu = false;

        public bool RestauraBackup
        {
            get { return restauraBackup; }
            set { restauraBackup = value; }
        }

        public bool CriaBackup
        {
            get { return criaBackup; }
            set { criaBackup = value; }
        }

        public bool Biometria
        {
            get { return biometria; }
            set { biometria = value; }
        }

        /// <summary>
        /// Backed by the field bt.
        /// </summary>
        public bool Conexao
        {
            get { return bt; }
            set { bt = value; }
        }

        /// <summary>
        /// Backed by the field bu.
        /// </summary>
        public bool Migrador
        {
            get { return bu; }
            set { bu = value; }
        }

        /// <summary>
        /// Setters like this replace the whole object, so code still holding the previous instance
        /// keeps reading the old values.
        /// </summary>
        public clsPermissoesRelatorio Relatorios
        {
            get { return relatorios; }
            set { relatorios = value; }
        }

        public clsPermissoesEvento Equipamento
        {
            get { return equipamento; }
            set { equipamento = value; }
        }

        public clsPermissoesGerais Marcacao
        {
            get { return marcacao; }
            set { marcacao = value; }
        }

        public clsPermissoesEvento Monitoramento
        {
            get { return monitoramento; }
            set { monitoramento = value; }
        }

        public clsPermissoesEvento Arquivo
        {
            get { return arquivo; }
            set { arquivo = value; }
        }

        public clsPermissoesEvento Mensagem
        {
            get { return mensagem; }
            set { mensagem = value; }
        }

        public clsPermissoesEvento Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public clsPermissoesGerais Pessoa
        {
            get { return pessoa; }
            set { pessoa = value; }
        }

        public clsPermissoesEvento PerfilPessoa
        {
            get { return perfilPessoa; }
            set { perfilPessoa = value; }
        }

        public clsPermissoesEvento Horarios
        {
            get { return horarios; }
            set { horarios = value; }
        }

        public clsPermissoesEvento GrupoPermissoes
        {
            get { return grupoPermissoes; }
            set { grupoPermissoes = value; }
        }

        public clsPermissoesEvento Operador
        {
            get { return operador; }
            set { operador = value; }
        }

        public clsPermissoesEvento Configuracao
        {
            get { return configuracao; }
            set { configuracao = value; }
        }

        public clsPermissoesEvento PagamentoPessoas
        {
            get { return pagamentoPessoas; }
            set { pagamentoPessoas = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor Classe
        /// </summary>
        public clsPermissoesLocais()
        {
        }

        #endregion
    }
}
