namespace RepositorySpace
{
    /// <summary>
    /// ICT is contravariant, so a repository keyed by a base type can stand in for one keyed by a
    /// derived type. CT is invariant because it is both read and written.
    /// </summary>
    public interface IRepository<in ICT, CT>
    {
        CT Get(ICT id);
        void Insert(CT entity);
        void Delete(CT entity);
    }
}
