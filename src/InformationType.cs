/*
 * Five information categories with explicit values, OUTDOOR 0 through QUBA 4.
 */
using UnityEngine;

public enum InformationType { OUTDOOR = 0, MARWANY = 1, OLD = 2, QBLY = 3, QUBA = 4 };
