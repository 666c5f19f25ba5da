/*
 * Generic contract for receiving one entity of type T and for saving one.
 */
using UnityEngine;

interface IServer<T>
{
    T receiveEntity();

    void saveEntity(T entity);
}
