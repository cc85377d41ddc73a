/*
 * Query classes for the program's tables. BaseBL keeps the SIFCAContext passed to its constructor.
 * Each subclass sends one SQL statement, with an anonymous object whose member names match the @
 * placeholders, to one of two Dapper helpers. Each helper opens its own connection for a single
 * query and disposes it when its using block ends, so no connection is held between calls.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using SIFCA_DAL;

namespace SIFCA_BLL
{
    /// <summary>Reads the program's database through the context that each class is given.</summary>
    public abstract class BaseBL
    {
        /// <summary>
        /// Every query of an instance goes through this context; being readonly, it stays the one
        /// given to the constructor.
        /// </summary>
        protected readonly SIFCAContext context;

        protected BaseBL(SIFCAContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// Gives default(T), which is null for the entity classes, when no row matches; Dapper
        /// throws when the query returns more than one row.
        /// </summary>
        protected T QueryOne<T>(string sql, object param)
        {
            using (var db = context.OpenConnection())
                return db.QuerySingleOrDefault<T>(sql, param);
        }

        /// <summary>
        /// Reads every row into a list before the using block closes the connection; a null param
        /// sends no parameters, as GetFormulates does.
        /// </summary>
        protected List<T> QueryAll<T>(string sql, object param = null)
        {
            using (var db = context.OpenConnection())
                return db.Query<T>(sql, param).ToList();
        }
    }

    public class GroupBL : BaseBL
    {
        public GroupBL(SIFCAContext context) : base(context) { }

        public GRUPOCOMERCIAL GetGroup(string id)
        {
            // Dapper takes @id from the anonymous member id, so renaming the argument means
            // renaming the placeholder as well.
            return QueryOne<GRUPOCOMERCIAL>("SELECT * FROM GRUPOCOMERCIAL WHERE GRUPOCOM = @id", new { id });
        }
    }

    public class TStudentBL : BaseBL
    {
        public TStudentBL(SIFCAContext context) : base(context) { }

        public TSTUDENT GetTStudent(decimal alpha, decimal degrees)
        {
            // Both columns are matched by equality, so alpha 0.05 and degrees 10 find a row only
            // where ALPHA is 0.05 and GL is 10; any other pair gives null.
            return QueryOne<TSTUDENT>("SELECT * FROM TSTUDENT WHERE ALPHA = @alpha AND GL = @degrees", new { alpha, degrees });
        }
    }

    public class FormulateBL : BaseBL
    {
        public FormulateBL(SIFCAContext context) : base(context) { }

        public List<FORMULA> GetFormulates()
        {
            return QueryAll<FORMULA>("SELECT * FROM FORMULA ORDER BY NROFORMULA");
        }
    }

    public class TypeSampleDesignBl : BaseBL
    {
        public TypeSampleDesignBl(SIFCAContext context) : base(context) { }

        public TIPODISENOMUESTRAL GetTypeSampleDesign(string id)
        {
            return QueryOne<TIPODISENOMUESTRAL>("SELECT * FROM TIPODISENOMUESTRAL WHERE NOMTIPODISEMUEST = @id", new { id });
        }
    }

    public class ObjectiveInventoryBL : BaseBL
    {
        public ObjectiveInventoryBL(SIFCAContext context) : base(context) { }

        public OBJETIVOINVENTARIO GetObjectiveInventory(string id)
        {
            return QueryOne<OBJETIVOINVENTARIO>("SELECT * FROM OBJETIVOINVENTARIO WHERE NOMBRETIPOINV = @id", new { id });
        }
    }

    public class StratumBL : BaseBL
    {
        public StratumBL(SIFCAContext context) : base(context) { }
    }
}
