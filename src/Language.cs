/*
 * Interface languages; label text exists in both, as in ResultWindowComputer.
 */
using UnityEngine;

public enum Language { English, Russian }
