/*
 * Declares the database-provider contract that the data layer codes against. It covers opening and
 * testing connections, building commands, parameters and adapters, creating a database from a
 * script, and provider-specific query adjustments, with every object returned as a
 * System.Data.Common base type.
 */
using System.Data.Common;

namespace BrasaRa.DA
{
    public interface IProvedor
    {
        /// <summary>
        /// An implementation may report a failure code through erro; SQLServer sets it and returns
        /// null.
        /// </summary>
        DbConnection Conexao(string local, string nomeBanco, string usuario, string senha, ref int erro);

        DbCommand Comando(string query, DbConnection conexao);

        DbCommand Comando(string query, DbConnection conexao, DbTransaction transacao);

        DbParameter Parametro();

        DbParameter Parametro(string parameterName, object value);

        DbDataAdapter DataAdapter(string query, DbConnection conexao);

        DbParameter[] Parametro(int array);

        bool CriarBanco(string caminhoScript, string caminhoArquivo);

        bool CriarBanco(string caminhoScript, string AutWindows, string local, string usuario, string senha, string nomeSistema);

        bool TestarConexao(string local, string nomeBanco, string usuario, string senha, ref int erroConexao);

        bool PermiteTransacao();

        bool InserirNovoUsuarioBiometria(string cartao, string NomeSistema);

        string Limite(string query);

    }
}
