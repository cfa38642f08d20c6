/*
 * Tests vector and 4×4 matrix calculations by moving points through Compute_Transformed_Points. It
 * also tests object transforms on a segment and a camera dolly. Matrices are 16 floats that the
 * engine fills; Matrix only allocates them.
 */
using Xunit;

public class MathTests : Engine {
  static float[] Matrix() => new float[16];

  static float[] Move(float[] m, params float[] point) {
    var moved = new float[point.Length];
    HCSPINVOKE.Compute_Transformed_Points(point.Length / 3, point, m, moved);
    return moved;
  }

  [Fact]
  public void WorkedExamplesHold() {
    var z = new float[3];
    // The order of the arguments matters: x × y gives +z, and y × x gives −z.
    HCSPINVOKE.Compute_Cross_Product(Floats(1, 0, 0), Floats(0, 1, 0), z);
    Assert.Equal(Floats(0, 0, 1), z);
    HCSPINVOKE.Compute_Cross_Product(Floats(0, 1, 0), Floats(1, 0, 0), z);
    Assert.Equal(Floats(0, 0, -1), z);
    Assert.Equal(32, HCSPINVOKE.Compute_Dot_Product(Floats(1, 2, 3), Floats(4, 5, 6)));
    Assert.True(HCSPINVOKE.Compute_Normalized_Vector(Floats(3, 4, 0), z));
    Assert.Equal(0.6f, z[0], 5);
    Assert.Equal(0.8f, z[1], 5);

    float[] scale = Matrix(), move = Matrix(), both = Matrix();
    HCSPINVOKE.Compute_Scale_Matrix(2, 3, 4, scale);
    // A scale of 2, 3, 4 has the determinant 2·3·4 = 24.
    Assert.Equal(24, HCSPINVOKE.Compute_Matrix_Determinant(scale), 4);
    HCSPINVOKE.Compute_Scale_Matrix(2, 2, 2, scale);
    Assert.Equal(Floats(2, 6, 0), Move(scale, 1, 3, 0));
    HCSPINVOKE.Compute_Translation_Matrix(5, 0, 0, move);
    Assert.Equal(Floats(6, 1, 1), Move(move, 1, 1, 1));
    // The product (scale, move) applies the scale first, so 1,0,0 becomes 2,0,0 and then 7,0,0.
    // The other order moves first, which gives (1 + 5)·2 = 12.
    HCSPINVOKE.Compute_Matrix_Product(scale, move, both);
    Assert.Equal(Floats(7, 0, 0), Move(both, 1, 0, 0));
    HCSPINVOKE.Compute_Matrix_Product(move, scale, both);
    Assert.Equal(Floats(12, 0, 0), Move(both, 1, 0, 0));
  }

  [Fact]
  public void InverseUndoesAMatrixAndRefusesASingularOne() {
    float[] m = Matrix(), inverse = Matrix(), flat = Matrix();
    HCSPINVOKE.Compute_Rotation_Matrix(30, 45, 60, m);
    Assert.True(HCSPINVOKE.Compute_Matrix_Inverse(m, inverse));
    var back = Move(inverse, Move(m, 1, 2, 3));
    for (int i = 0; i < 3; i++) Assert.Equal(i + 1, back[i], 4);
    // Scaling y by 0 flattens space, so the determinant is 0 and the inverse is refused.
    HCSPINVOKE.Compute_Scale_Matrix(1, 0, 1, flat);
    Assert.Equal(0, HCSPINVOKE.Compute_Matrix_Determinant(flat));
    Assert.False(HCSPINVOKE.Compute_Matrix_Inverse(flat, inverse));
  }

  [Fact]
  public void ObjectMotionAppendsToTheModellingMatrixAndMovesCoordinates() {
    HCSPINVOKE.Open_Segment("/part");
    // Transforms append in call order, so 1,0,0 is scaled to 2,0,0 and then moved to 7,0,0.
    HCSPINVOKE.Scale_Object(2, 2, 2);
    HCSPINVOKE.Translate_Object(5, 0, 0);
    var m = Matrix();
    HCSPINVOKE.Show_Modelling_Matrix(m);
    Assert.Equal(Floats(7, 0, 0), Move(m, 1, 0, 0));
    HCSPINVOKE.Close_Segment();
    var world = new float[3];
    Assert.True(HCSPINVOKE.Compute_Coordinates("/part", "object", Floats(1, 0, 0), "world", world));
    Assert.Equal(Floats(7, 0, 0), world);
    // An unknown coordinate system makes Compute_Coordinates return false and report the one
    // error.
    Assert.False(HCSPINVOKE.Compute_Coordinates("/part", "nowhere", Floats(1, 0, 0), "world", world));
    Assert.Single(Errors);
    HCSPINVOKE.Open_Segment("/part");
    HCSPINVOKE.UnSet_Modelling_Matrix();
    HCSPINVOKE.Show_Modelling_Matrix(m);
    Assert.Equal(Floats(1, 0, 0), Move(m, 1, 0, 0));
  }

  [Fact]
  public void DollyMovesTheCameraAlongItsOwnAxes() {
    HCSPINVOKE.Open_Segment("/view");
    HCSPINVOKE.Set_Camera_Position(0, 0, -5);
    HCSPINVOKE.Set_Camera_Target(0, 0, 0);
    // The camera looks along +z from −5 to 0. Dollying 1 along its own axis moves both the
    // position and the target by 1 in z.
    HCSPINVOKE.Dolly_Camera(0, 0, 1);
    HCSPINVOKE.Show_Camera_Position(out float x, out float y, out float z);
    Assert.Equal((0f, 0f, -4f), (x, y, z));
    HCSPINVOKE.Show_Camera_Target(out x, out y, out z);
    Assert.Equal((0f, 0f, 1f), (x, y, z));
  }
}
