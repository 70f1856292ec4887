/*
 * Assembly-level attribute holding one code string, which GetCode reads back; the parameterless
 * form stores an empty string.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class VerCodeAttribute : Attribute {
  private string verCode;

  public VerCodeAttribute() : this(string.Empty) {
  }

  public VerCodeAttribute(string vCode) {
    this.verCode = vCode;
  }

  public string GetCode(){
    return verCode;
  }
}
