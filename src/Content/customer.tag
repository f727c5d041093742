SkinnedModel.SkinningDataReader, SkinnedModel
# Skinning data of the placeholder model customer.x (format: see SkinningDataReader.cs).
bone -1 0 0 0
clip Anim_walk 1
key 0 0 0 0 0
key 0 0.5 0 1 0
clip Anim_Idle1 2
key 0 0 0 0 0
