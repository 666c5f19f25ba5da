namespace RepositorySpace
{
    /// <summary>
    /// TId is contravariant, so a repository keyed by a base type can stand in for one keyed by a
    /// derived type. TEntity is invariant because it is both read and written.
    /// </summary>
    public interface IRepository<in TId, TEntity>
    {
        TEntity Get(TId id);
        void Insert(TEntity entity);
        void Delete(TEntity entity);
    }
}
