using System;
using System.Collections.Generic;
using System.Data.Common;
using BrasaRa.DA;
using BrasaRa.Entity;
using PriraRix.Aplicacao;

namespace PriraRix.Negocios
{
    /// <summary>
    /// Copia os dados das tabelas entre duas bases (SQlite e SQLServer), informando o andamento ao frmMigradorBases.
    /// Abre as suas próprias conexões, pois trabalha com as duas bases ao mesmo tempo.
    /// </summary>
    public class clsMigrador
    {
        private frmMigradorBases frm;
        private Conexao destino;
        private Conexao origem;

        public clsMigrador(frmMigradorBases frm)
        {
            this.frm = frm;
        }

        /// <summary>
        /// Cria a base vazia a partir do script do sistema
        /// </summary>
        public void CriarBaseVazia(Conexao con)
        {
            frm.setEstadoMigrador("Criando base de dados vazia");
            IProvedor provedor = Provedor(con);
            string script = Utils.ScriptBase(con.TipoBanco.ToString());
            bool criou = con.TipoBanco == 1 ? provedor.CriarBanco(script, con.Servidor)
                : provedor.CriarBanco(script, con.Autenticacao, con.Servidor, con.Usuario, con.Senha, "PriraRix");
            if (!criou)
            {
                throw new Exception("Não foi possível criar a base de dados " + con.Servidor);
            }
        }

        /// <summary>
        /// Testa as conexões com a base de destino e com a base de origem
        /// </summary>
        public bool TestarConexao(Conexao destino, Conexao origem)
        {
            this.destino = destino;
            this.origem = origem;
            frm.setEstadoMigrador("Testando conexões");
            int erro = 0;
            return Provedor(destino).TestarConexao(destino.Servidor, destino.NomeBanco, destino.Usuario, destino.Senha, ref erro)
                && Provedor(origem).TestarConexao(origem.Servidor, origem.NomeBanco, origem.Usuario, origem.Senha, ref erro);
        }

        /// <summary>
        /// Verifica se a base está na versão atual do sistema, a das tabelas que serão migradas
        /// </summary>
        public void VerificarIntegridadeBase(Conexao con)
        {
            frm.setEstadoMigrador("Verificando a integridade da base de dados");
            IProvedor provedor = Provedor(con);
            using (DbConnection cn = Conectar(con, provedor))
            using (DbCommand com = provedor.Comando("SELECT Versao FROM Configuracao", cn))
            {
                string versao = Convert.ToString(com.ExecuteScalar());
                if (versao != Utils.Versao_4_1_0)
                {
                    throw new Exception("A base de dados escolhida está na versão '" + versao + "', e não na versão " + Utils.Versao_4_1_0);
                }
            }
        }

        /// <summary>
        /// Apaga os registros das tabelas da base de destino, na ordem da lista (tabelas filhas primeiro)
        /// </summary>
        public void LimparTabelas(List<string> tabelas)
        {
            IProvedor provedor = Provedor(destino);
            frm.setProgressoMaximo(tabelas.Count);
            using (DbConnection cn = Conectar(destino, provedor))
            {
                for (int i = 0; i < tabelas.Count; i++)
                {
                    Executar("DELETE FROM " + tabelas[i], provedor, cn, null);
                    frm.setProgressoAtualizacao(i + 1);
                }
            }
        }

        /// <summary>
        /// Copia os registros das tabelas da origem para o destino, na ordem da lista (tabelas pai primeiro),
        /// mantendo os códigos
        /// </summary>
        public void MigrarEntreBases(List<string> tabelas)
        {
            IProvedor provOrigem = Provedor(origem);
            IProvedor provDestino = Provedor(destino);
            frm.setProgressoMaximo(tabelas.Count);
            using (DbConnection cnOrigem = Conectar(origem, provOrigem))
            using (DbConnection cnDestino = Conectar(destino, provDestino))
            {
                for (int i = 0; i < tabelas.Count; i++)
                {
                    int registros = 0;
                    using (DbTransaction ts = cnDestino.BeginTransaction())
                    using (DbCommand leitura = provOrigem.Comando("SELECT * FROM " + tabelas[i], cnOrigem))
                    using (DbDataReader reader = leitura.ExecuteReader())
                    {
                        string colunas = "";
                        string valores = "";
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            colunas += (c > 0 ? ", " : "") + "[" + reader.GetName(c) + "]";
                            valores += (c > 0 ? ", " : "") + "@p" + c;
                        }
                        string insert = "INSERT INTO " + tabelas[i] + " (" + colunas + ") VALUES (" + valores + ")";

                        // no SQLServer os códigos das colunas identity só são gravados com IDENTITY_INSERT ligado
                        bool identity = TemIdentity(tabelas[i], provDestino, cnDestino, ts);
                        if (identity)
                        {
                            Executar("SET IDENTITY_INSERT " + tabelas[i] + " ON", provDestino, cnDestino, ts);
                        }
                        while (reader.Read())
                        {
                            using (DbCommand com = provDestino.Comando(insert, cnDestino, ts))
                            {
                                for (int c = 0; c < reader.FieldCount; c++)
                                {
                                    DbParameter par = provDestino.Parametro("@p" + c, reader.GetValue(c));
                                    // um nulo sem tipo vai ao SQLServer como nvarchar, que não converte para colunas binárias
                                    if (reader.GetFieldType(c) == typeof(byte[]))
                                    {
                                        par.DbType = System.Data.DbType.Binary;
                                    }
                                    com.Parameters.Add(par);
                                }
                                com.ExecuteNonQuery();
                            }
                            registros++;
                        }
                        if (identity)
                        {
                            Executar("SET IDENTITY_INSERT " + tabelas[i] + " OFF", provDestino, cnDestino, ts);
                        }
                        ts.Commit();
                    }
                    frm.setEstadoMigrador("Tabela " + tabelas[i] + ": " + registros + " registro(s) migrado(s)");
                    frm.setProgressoAtualizacao(i + 1);
                }
            }
        }

        /// <summary>
        /// Retorna se a tabela do destino SQLServer tem coluna identity (no SQlite o código é gravado direto)
        /// </summary>
        private bool TemIdentity(string tabela, IProvedor provedor, DbConnection cn, DbTransaction ts)
        {
            if (destino.TipoBanco != (int)BrasaRa.Constantes.Tipo_Banco.SqlServer)
            {
                return false;
            }
            using (DbCommand com = provedor.Comando("SELECT OBJECTPROPERTY(OBJECT_ID(@tabela), 'TableHasIdentity')", cn, ts))
            {
                com.Parameters.Add(provedor.Parametro("@tabela", tabela));
                return Convert.ToInt32(com.ExecuteScalar()) == 1;
            }
        }

        private static void Executar(string sql, IProvedor provedor, DbConnection cn, DbTransaction ts)
        {
            using (DbCommand com = provedor.Comando(sql, cn, ts))
            {
                com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Provedor do tipo de banco da conexão (1 = SQlite, 2 = SQLServer), de uma instância própria do ConexaoDao
        /// </summary>
        private static IProvedor Provedor(Conexao con)
        {
            return new ConexaoDao(con).Provedor;
        }

        /// <summary>
        /// Abre uma conexão própria com a base
        /// </summary>
        private static DbConnection Conectar(Conexao con, IProvedor provedor)
        {
            int erro = 0;
            DbConnection cn = provedor.Conexao(con.Servidor, con.NomeBanco, con.Usuario, con.Senha, ref erro);
            if (cn == null)
            {
                throw new Exception("Não foi possível conectar à base de dados " + con.Servidor + " (erro " + erro + ")");
            }
            return cn;
        }
    }
}
