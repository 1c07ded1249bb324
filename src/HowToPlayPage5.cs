/*
 * Adds no behaviour; the base class handles layout and language.
 */
using UnityEngine;

public class HowToPlayPage5 : HowToPlayPage {

}
