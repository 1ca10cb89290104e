/*
 * Runs SQL against SQLite through one private helper. The helper opens a fresh connection for each
 * call, binds the parameter list and hands the command to a per-call action. Executar, Escalar and
 * Consultar differ only in that action and in the value returned on failure. Filtrar builds a
 * WHERE clause from the parameter names and then calls Consultar. The static StringConexao is the
 * only shared state.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using ZenmeNix.DataBase.DTO;
using ZenmeNix.DTO;

namespace ZenmeNix.DataBase
{
    /// <summary>
    /// Runs every DAO's SQL against the SQLite database of StringConexao, which the calling
    /// program sets once. A database error goes to confDTO.Erro, and the call returns false,
    /// null or an empty list.
    /// </summary>
    public static class AcessoDados
    {
        public static string StringConexao;

        public static bool Executar(string sql, List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            // True only when at least one row changed, so an UPDATE that matches nothing returns
            // false and leaves Erro untouched.
            return Rodar(sql, listParams, confDTO, false, comando => comando.ExecuteNonQuery() > 0);
        }

        public static object Escalar(string sql, List<ParamDTO> listParams, ConfiguracaoDTO confDTO)
        {
            return Rodar(sql, listParams, confDTO, null, comando =>
            {
                object valor = comando.ExecuteScalar();
                // DBNull becomes null, so both MAX over no rows and a query that returns no row
                // come back as null, which Convert.ToInt32 turns into 0.
                return valor == DBNull.Value ? null : valor;
            });
        }

        /// <summary>
        /// Fills one T a row, each column into the property of the same name.
        /// </summary>
        public static List<T> Consultar<T>(string sql, List<ParamDTO> listParams, ConfiguracaoDTO confDTO) where T : new()
        {
            return Rodar(sql, listParams, confDTO, new List<T>(), comando =>
            {
                List<T> lista = new List<T>();
                using (SqliteDataReader leitor = comando.ExecuteReader())
                {
                    while (leitor.Read())
                    {
                        T item = new T();
                        for (int i = 0; i < leitor.FieldCount; i++)
                        {
                            // Type.GetProperty matches the column name exactly, case included, so
                            // a column needs an alias that equals its property. Unmatched columns
                            // and NULL values are skipped, and the property keeps its default.
                            PropertyInfo propriedade = typeof(T).GetProperty(leitor.GetName(i));
                            if (propriedade != null && !leitor.IsDBNull(i))
                                propriedade.SetValue(item, Convert.ChangeType(leitor.GetValue(i), propriedade.PropertyType, CultureInfo.InvariantCulture));
                        }
                        lista.Add(item);
                    }
                }
                return lista;
            });
        }

        /// <summary>
        /// Appends to the select one condition a parameter: "@CodEmpr" keeps the rows whose
        /// CodEmpr equals its value.
        /// </summary>
        public static List<T> Filtrar<T>(string select, List<ParamDTO> listParams, ConfiguracaoDTO confDTO) where T : new()
        {
            List<string> condicoes = new List<string>();
            foreach (ParamDTO param in listParams)
            {
                // Names are pasted into the SQL text, so any name other than @ followed by word
                // characters stops the call before a query runs.
                if (!Regex.IsMatch(param.NomeParametro, @"^@\w+$"))
                {
                    confDTO.Erro = "Parâmetro inválido: " + param.NomeParametro;
                    return new List<T>();
                }
                // The name without @ serves as the column, so P("@CodEmpr", 1, "@CodProd", 7)
                // turns "SELECT * FROM Estoque" into "SELECT * FROM Estoque WHERE CodEmpr =
                // @CodEmpr AND CodProd = @CodProd". A name that matches no column makes SQLite
                // fail, which sets Erro and returns an empty list.
                condicoes.Add(param.NomeParametro.Substring(1) + " = " + param.NomeParametro);
            }
            // An empty list adds no WHERE clause and returns every row.
            return Consultar<T>(condicoes.Count == 0 ? select : select + " WHERE " + string.Join(" AND ", condicoes), listParams, confDTO);
        }

        private static R Rodar<R>(string sql, List<ParamDTO> listParams, ConfiguracaoDTO confDTO, R falha, Func<SqliteCommand, R> acao)
        {
            try
            {
                using (SqliteConnection conexao = new SqliteConnection(StringConexao))
                {
                    conexao.Open();
                    SqliteCommand comando = conexao.CreateCommand();
                    comando.CommandText = sql;
                    foreach (ParamDTO param in listParams)
                        comando.Parameters.AddWithValue(param.NomeParametro, param.ValorParametro ?? DBNull.Value);
                    return acao(comando);
                }
            }
            catch (Exception ex) when (ex is DbException || ex is InvalidOperationException)
            {
                confDTO.Erro = ex.Message;
                return falha;
            }
        }
    }
}
